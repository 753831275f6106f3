/*
 * Shows a fixed-size welcome window with buttons for a quick start video, the manual window opened
 * on its tutorial video topic, and the plain manual, plus text on where the manual and a material
 * showcase can be found later. Base_Autoload's static constructor runs whenever the editor loads
 * scripts. It initializes the info for two DLC classes, then opens the welcome window only when an
 * EditorPrefs key is missing, setting that key first. The key is built from the project's Assets
 * path, so the window appears once per project folder on a machine.
 */
using UnityEditor;
using UnityEngine;

namespace Ralsatix
{
    public class Base_Getting_Started_Window : EditorWindow
    {
        public static void open()
        {
            var window = GetWindow<Base_Getting_Started_Window>(true, "ObdaRel Hypno");

            // Equal min and max sizes fix the window at 550x350, so the fixed layout below is
            // never squeezed or stretched.
            window.minSize = new Vector2(550f, 350f);
            window.maxSize = new Vector2(550f, 350f);
            window.Show();
        }
        
        private void OnGUI()
        {
            // Runs on every GUI event, before UI.header_label and UI.wrap_label are read below.
            UI.init_styles();
            
            EditorGUI.indentLevel++;

            EditorGUILayout.Space();
            EditorGUILayout.Space();
            
            EditorGUILayout.LabelField("ObdaRel Hypno - Getting Started", UI.header_label);

            EditorGUILayout.Space();
            
            EditorGUILayout.LabelField("Thank you for purchasing the ObdaRel Hypno Shader.", UI.wrap_label);
            EditorGUILayout.LabelField("Here are some resources to help you get started using it:", UI.wrap_label);

            // Nests the three buttons one level deeper; the matching decrement follows them.
            EditorGUI.indentLevel++;
            
            if (UI.indented_button("Quick Start Video", GUILayout.MaxWidth(200)))
            {
                EditorUtility.OpenWithDefaultApp("https://www.youtube.com/watch?v=VmN2TjVCWko");
            }

            if (UI.indented_button("Video Index", GUILayout.MaxWidth(200)))
            {
                // Manual_Window.open returns the window, so its active topic can be switched to
                // the video list right after it opens.
                var window = Manual_Window.open();
                
                window.active_topic = window.tutorial_videos;
            }

            if (UI.indented_button("Manual", GUILayout.MaxWidth(200)))
            {
                Manual_Window.open();
            }

            EditorGUI.indentLevel--;

            EditorGUILayout.Space();

            EditorGUILayout.LabelField("The manual can be accessed anytime via:");

            EditorGUI.indentLevel++;
            EditorGUILayout.LabelField("The top bar: Look for ObdaRel/Hypno Eyes 3/Manual");
            EditorGUILayout.LabelField("The 'Manual' button on any hypno material editor.");
            EditorGUI.indentLevel--;

            EditorGUILayout.Space();
            
            EditorGUILayout.LabelField("You can find a showcase of materials in \"ObdaRel/Hypno Eyes 3/Material Showcase\"");

            EditorGUILayout.Space();

            UI.horizontal_line(16f);

            UI.link_icons();
        }
    }

    [InitializeOnLoad]
    public class Base_Autoload
    {
        static Base_Autoload()
        {
            Focus_DLC.init_dlc_info();
            Screenspace_DLC.init_dlc_info();

            // Combining the key with the project's absolute Assets path makes it unique per
            // project folder, while EditorPrefs itself is shared across projects.
            var first_time_key = System.IO.Path.Combine(Application.dataPath, "OBDAREL_HYPNO_EYES_2_6");

            // The key is written before the window opens, so later script reloads in this project
            // skip the window even if it is closed at once.
            if (!EditorPrefs.HasKey(first_time_key))
            {
                EditorPrefs.SetBool(first_time_key, true);

                Base_Getting_Started_Window.open();
            }
        }
    }
}
