/*
 * Editor popup that names a Center_Preset supplied by the caller, appends it to the shared custom
 * preset list and writes that list to disk before closing its host window.
 */
using System;
using UnityEditor;
using UnityEngine;

namespace Ralsatix
{
    public class Create_Custom_Center_Preset_Popup : PopupWindowContent
    {
        public Center_Preset preset;
        
        public override Vector2 GetWindowSize()
        {
            return new Vector2(400, 50);
        }

        public string name = "My Preset";
        public override void OnGUI(Rect rect)
        {
            name = EditorGUILayout.TextField("Name", name);
            
            // Save stays disabled while the text is blank; the flag is restored below so later GUI
            // in the same window is not greyed out.
            GUI.enabled = ! string.IsNullOrWhiteSpace(name);
            if (GUILayout.Button("Save"))
            {
                name = name.Trim();
                if (string.IsNullOrWhiteSpace(name))
                {
                    EditorUtility.DisplayDialog("Custom Preset", "The preset needs to have a non-emtpy name!", "OK");
                }

                Custom_Center_Presets.data.presets.Add(preset);
                preset.name = name;
                
                Custom_Center_Presets.serialize();

                editorWindow.Close();
            }
            GUI.enabled = true;
        }
    }
}
