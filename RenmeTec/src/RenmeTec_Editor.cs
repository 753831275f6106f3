/*
 * At editor load, opens a getting-started window once per project and checks that a base editor
 * assembly with a version type is loaded, showing an error dialog and a log entry if not. Version
 * holds constants, and VERSION_STR joins four of them into a dotted string. The window rebuilds
 * its layout on every OnGUI call. It makes its two text styles lazily and keeps them in static
 * fields that all instances share.
 */
using UnityEditor;
using UnityEngine;
using System;
using System.IO;
using System.Reflection;
using System.Linq;

namespace RenmeTec {
	public static class Version {
	public const int VERSION_BREAKING = 3;
	public const int VERSION_FEATURE = 2;
	public const int VERSION_MINOR = 0; // No longer used but required for setup.
	public const int VERSION_PATCH = 2;
	public const string VERSION_RC = "";

	public const int WANTS_BASE_VERSION_BREAKING = 3;
	public const int WANTS_BASE_VERSION_FEATURE = 2;
	public const int WANTS_BASE_VERSION_MINOR = 0; // No longer used but required for setup.
	public const int WANTS_BASE_VERSION_PATCH = 2;


	public static string VERSION_STR =
		VERSION_BREAKING+"."+
		VERSION_FEATURE+"."+
		VERSION_MINOR+"." + // No longer used but required for setup.
		VERSION_PATCH;
	}

	[InitializeOnLoad]
	public class Autoload {
		/// <summary>
		/// Both failing checks in the static constructor share this, which shows a modal dialog and
		/// then logs an error.
		/// </summary>
		static void show_error() {
			EditorUtility.DisplayDialog("ObdaRel Hypno Screenspace", "Could not find the hypno eyes base package! You either have an old version installed, or haven't imported the hypno eyes.\n\nPlease import the latest hypno eyes and hypno screenspace packages.", "OK");
			Debug.LogError("Could not find the base hypno eyes package! You must have it installed to use the Screenspace DLC.");
		}

		/// <summary>
		/// InitializeOnLoad makes Unity run this when the editor loads and again after each script
		/// recompile.
		/// </summary>
		static Autoload(){
			//This code has two parts:
			// - Has this been opened the first time? If so, auto open the getting started window.
			// - Check if the base version is present (can't really just stop without it because this is an editor script.)

			var settings_key = Path.Combine(Application.dataPath,"OBDAREL_HYPNO_SCREENSPACE_DLC_1");

			// The key includes the project's Assets path, so the flag applies per project. Only
			// the key's existence is checked, and it is written before the window opens, so later
			// loads skip the window.
			if (!EditorPrefs.HasKey(settings_key)){
				EditorPrefs.SetBool(settings_key, true);
				Getting_Started_Window.open();
			}

			// Make sure the base version exists.
			Assembly main_assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == "ObdaRel_Hypno_3_Editor");
			// FirstOrDefault gives null when no assembly already loaded into the domain has that
			// name.
			if (main_assembly == null) {
				show_error();
				return;
			}

			// The lookup uses the full type name and returns null if the type is absent. A found
			// type is not used further.
			var main_version = main_assembly.GetType("Ralsatix.Version");
			if (main_version == null) {
				show_error();
				return;
			}
		}
	}

	public class Getting_Started_Window : EditorWindow{
		/// <summary>
		/// Left null until the first OnGUI call fills them.
		/// </summary>
		static GUIStyle wrap_label, header_label;

		public static void open(){
			// With utility set to true, this reuses an open instance or creates a floating utility
			// window.
			var window = (Getting_Started_Window)GetWindow(typeof(Getting_Started_Window), true, "ObdaRel Hypno Screenspace");

			// Equal minimum and maximum sizes lock the window at 650 by 330.
			window.minSize = new Vector2(650f, 330f);
			window.maxSize = new Vector2(650f, 330f);

			window.Show();
		}


		/// <summary>
		/// Adds 15 pixels of space per EditorGUI.indentLevel before the button, so level 2 starts
		/// it 30 pixels in. Returns true only on the click event.
		/// </summary>
		public static bool indented_button(string label, params GUILayoutOption[] layout){
			EditorGUILayout.BeginHorizontal();
			GUILayout.Space(EditorGUI.indentLevel * 15f );
			var output = GUILayout.Button(label, layout);
			EditorGUILayout.EndHorizontal();
			return output;
		}

		void OnGUI(){
			if (wrap_label == null){ // Style init is delayed due to not being able to run it in OnEnable for specific reasons.
			wrap_label = new GUIStyle(EditorStyles.label);
				wrap_label.wordWrap = true;
			}
			if (header_label == null){
				// The header doubles whatever font size the bold label style has.
				header_label = new GUIStyle(EditorStyles.boldLabel);
				header_label.wordWrap = true;
				header_label.fontSize = header_label.fontSize * 2;
				}

			EditorGUI.indentLevel++;

			EditorGUILayout.Space();
			EditorGUILayout.Space();
			
			EditorGUILayout.LabelField("ObdaRel Hypno Screenspace DLC - Getting Started", header_label);

			EditorGUILayout.Space();

			EditorGUILayout.LabelField("Thank you for purchasing the ObdaRel Hypno Screenspace DLC Shader.", wrap_label);
			EditorGUILayout.LabelField("Here are some resources to help you get started using it:", wrap_label);

			// Raised for the two link buttons only, so indented_button shifts them one step
			// further than the text above.
			EditorGUI.indentLevel++;
			
			if (indented_button("Quick Start Video", GUILayout.MaxWidth(200))){
				EditorUtility.OpenWithDefaultApp("https://www.youtube.com/watch?v=XXXXXXXXXXX");}
			
			if (indented_button("Tutorial Playlist", GUILayout.MaxWidth(200)))	{
				EditorUtility.OpenWithDefaultApp("https://www.youtube.com/playlist?list=PLXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
			}
			EditorGUI.indentLevel--;

			EditorGUILayout.Space();
			EditorGUILayout.LabelField("You can find more tutorials and documentation in the manual.");
			EditorGUILayout.LabelField("The manual can be accessed anytime via:");
			
			// Indents just the two menu locations, then restores the level.
			EditorGUI.indentLevel++;
			EditorGUILayout.LabelField("The top bar: Look for ObdaRel/Hypno Eyes 3/Manual");
			EditorGUILayout.LabelField("The 'Manual' button on any hypno material editor.");
			EditorGUI.indentLevel--;

			EditorGUILayout.Space();
			
			EditorGUILayout.LabelField("You can find a showcase of materials in \"ObdaRel/Hypno Eyes 3 Screenspace DLC/Materials\"");

			EditorGUILayout.Space();
	}
	}
}
