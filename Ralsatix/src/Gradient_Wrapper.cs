/*
 * Wraps a Gradient in a ScriptableObject so Unity can serialize it.
 */
using System;
using UnityEngine;

namespace Ralsatix
{
    [Serializable]
    public class Gradient_Wrapper : ScriptableObject
    {
        [SerializeField] public Gradient gradient = new();
    }
}
