using UnityEngine;

namespace Ralsatix {
	public class Foldout_Style {
		public GUIStyle header;
		public GUIStyle text;

		public float    button_height;

		/// <summary>
		/// Shared instances, one for each foldout size.
		/// </summary>
		public static Foldout_Style normal;
		public static Foldout_Style big;
		public static Foldout_Style toolbar;
	}
}
