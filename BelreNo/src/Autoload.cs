/*
 * Shows the getting-started window on a project's first load after install, then checks that a
 * specifically named editor assembly is loaded and contains a specific type, showing a dialog and
 * logging an error if either is missing.
 */
using UnityEditor;
using UnityEngine;
using System;
using System.Linq;
using System.Reflection;
using System.IO;

namespace BelreNo {
	[InitializeOnLoad]
	public class Autoload {
		private static void show_error() {
			EditorUtility.DisplayDialog("ObdaRel Hypno Focus", "Could not find the hypno eyes base package! " +
				"You either have an old version installed, or haven't imported the hypno eyes.\n\n" +
				"Please import the latest hypno eyes and hypno focus packages.",
			"OK");
			Debug.LogError("Could not find the base hypno eyes package! You must have it installed to use the Focus DLC.");
		}

		static Autoload() {
			// Including the project's asset path in the key gives each project its own first-run
			// flag in the per-user editor preferences.
			string first_time_key = Path.Combine(Application.dataPath, "OBDAREL_HYPNO_FOCUS_DLC_1");
			if (!EditorPrefs.HasKey(first_time_key)) {
				EditorPrefs.SetBool(first_time_key, true);
				Getting_Started_Window.open();
			}

			Assembly hypno_assembly = AppDomain.CurrentDomain.GetAssemblies()
				.FirstOrDefault(a => a.GetName().Name == "ObdaRel_Hypno_3_Editor");
			if (hypno_assembly == null) {
				show_error();
				return;
			}
			
			Type hypno_version = hypno_assembly.GetType("Ralsatix.Version");
			if (hypno_version == null) {
				show_error();
				return;
			}
		}
	}
}
