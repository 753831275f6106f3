/*
 * Keeps an in-memory copy of the user's custom center presets in sync with a JSON file in the
 * Unity preferences folder. update_tick reloads the file when it is newer than the last recorded
 * write time. serialize writes the shared data back and records the current time, so the next tick
 * does not reparse its own write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEditor;
using UnityEditorInternal;
using UnityEngine;

namespace Ralsatix
{
    [Serializable]
    public class Center_Preset_Clipboard_V1
    {
        public Center_Preset preset;
        public int version = 1;
    }

    [Serializable]
    public class Custom_Center_Preset_Serialized_V1
    {
        public int version = 1;
        public List<Center_Preset> presets = new List<Center_Preset>();
    }
    
    public static class Custom_Center_Presets
    {
        public static DateTime last_write_time;
        public static Custom_Center_Preset_Serialized_V1 data;

        public static void update_tick()
        {
            string base_path = InternalEditorUtility.unityPreferencesFolder + "/ObdaRel";
            string path = base_path + "/HypnoShaderCenterPresets_V1.json";
            Directory.CreateDirectory(base_path);
            if (File.Exists(path))
            {
                DateTime write = File.GetLastWriteTimeUtc(path);
                
                bool reparse = false;
                
                // Parses when nothing is loaded yet or when the file changed since the last load
                // or save, so edits made to the file elsewhere are picked up.
                if (data == null) reparse = true;
                else if (write > last_write_time) reparse = true;
                
                if(reparse)  data = JsonUtility.FromJson<Custom_Center_Preset_Serialized_V1>(File.ReadAllText(path));

                last_write_time = write;
                return;
            }

            // With no file on disk, data becomes an empty version 1 container instead of staying
            // null.
            data = new Custom_Center_Preset_Serialized_V1();
        }

        public static void serialize()
        {
            string path = InternalEditorUtility.unityPreferencesFolder + "/ObdaRel" + "/HypnoShaderCenterPresets_V1.json";
            string content = JsonUtility.ToJson(data);
            
            try
            {
                File.WriteAllText(path, content);
            }
            catch (Exception e)
            {
                EditorUtility.DisplayDialog("ObdaRel Hypno", "Failed to write center presets file to '" + path + "'. Presets will not be saved.\n\nMore information has been logged to the console.\n\nLet us know about this at support.example", "OK");
                Debug.LogException(e);
                return;
            }

            // Recorded only after a successful write; on failure the previous time remains.
            last_write_time = DateTime.UtcNow;
        }
    }
}
