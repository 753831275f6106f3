/*
 * Draws a fixed-size utility window with a header, two buttons that open video pages in the
 * default app, and text pointing to the manual and showcase materials. Autoload calls open once
 * per project. The two label styles are built on the first repaint and kept in static fields, so
 * later windows reuse them.
 */
using UnityEditor;
using UnityEngine;

namespace BelreNo {
	public class Getting_Started_Window : EditorWindow {
		private static GUIStyle wrap_label = null;
		private static GUIStyle header_label = null;

		public static void open() {
			Getting_Started_Window window = GetWindow<Getting_Started_Window>(true, "ObdaRel Hypno Focus");
			window.minSize = new Vector2(650, 330);
			window.maxSize = new Vector2(650, 330);
			window.Show();
		}

		/// <summary>
		/// GUILayout buttons ignore EditorGUI.indentLevel, so the button is padded by hand at 15
		/// pixels per level; at level 2 it starts 30 pixels in.
		/// </summary>
		public static bool indented_button(string label, params GUILayoutOption[] layout) {
			EditorGUILayout.BeginHorizontal();
			GUILayout.Space(EditorGUI.indentLevel * 15f);
			bool clicked = GUILayout.Button(label, layout);
			EditorGUILayout.EndHorizontal();
			return clicked;
		}
		
		private void OnGUI() {
			if(wrap_label == null) { // GUIStyles only work when you're rendering the UI, so gotta do it this way :(
				wrap_label = new GUIStyle(EditorStyles.label);
                wrap_label.wordWrap = true;
			}
			
			if(header_label == null) {
				header_label = new GUIStyle(EditorStyles.boldLabel);
				header_label.wordWrap = true;
				// Doubles the bold label's current font size, so 12 becomes 24.
				header_label.fontSize = (int)(2f * header_label.fontSize);
			}

			EditorGUI.indentLevel++;
			EditorGUILayout.Space();
			EditorGUILayout.Space();
			EditorGUILayout.LabelField("ObdaRel Hypno Focus DLC - Getting Started", header_label);
			EditorGUILayout.Space();

			EditorGUILayout.LabelField("Thank you for purchasing the ObdaRel Hypno Focus DLC Shader.", wrap_label);
			EditorGUILayout.LabelField("Here are some resources to help you get started using it:", wrap_label);
			// Raises the indent only around the two buttons so they sit one step further in than
			// the text above, then lowers it again.
			EditorGUI.indentLevel++;
			if(indented_button("Quick Start Video", GUILayout.MaxWidth(200))) { 
				EditorUtility.OpenWithDefaultApp("https://www.youtube.com/watch?v=b7wE9uL8PlU");
			}

			if (indented_button("Tutorial Playlist", GUILayout.MaxWidth(200))) {
				EditorUtility.OpenWithDefaultApp("https://www.youtube.com/playlist?list=PLEaEK5uFqd01lLsBuB3fOLinSxkeBh1yb");
			}
			EditorGUI.indentLevel--;
			EditorGUILayout.Space();

			EditorGUILayout.LabelField("You can find more tutorials and documentation in the manual.");
			EditorGUILayout.LabelField("The manual can be accessed anytime via:");
			EditorGUI.indentLevel++;
			EditorGUILayout.LabelField("The top bar: Look for ObdaRel/Hypno Eyes 3/Manual");
			EditorGUILayout.LabelField("The 'Manual' button on any hypno material editor.");
			EditorGUI.indentLevel--;
			EditorGUILayout.Space();

			EditorGUILayout.LabelField("You can find a showcase of materials in \"ObdaRel/Hypno Eyes 3 Focus DLC/Focus Materials\"");
			EditorGUILayout.Space();
		}
	}
}
