/*
 * Edits a gradient by driving Unity's internal UnityEditor.GradientEditor through reflection and
 * bakes the gradient into a one-pixel-high texture. Nearly all state is static: the reflected
 * editor, the wrapped gradient, the unsaved flag and the width and random settings. That state
 * outlives a single window and is shared by the one window GetWindow returns. Every edit, width
 * change, mirror or random generation rebuilds an in-memory texture for target_prop. Saving writes
 * a PNG under Assets and stores the gradient's JSON in the importer's userData, which loading
 * reads back. Closing with unsaved edits saves automatically under save_location/Gradients.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEditor;
using UnityEngine;

namespace Ralsatix
{
    public class Gradient_Editor : EditorWindow
    {
        /// <summary>
        /// Instance of the internal GradientEditor type, created once by init_reflection and
        /// invoked through gradient_ongui and gradient_editor_init.
        /// </summary>
        public static object gradient_editor;
        public static MethodInfo gradient_ongui;
        public static MethodInfo gradient_editor_init;
        /// <summary>
        /// Number of parameters the internal Init method takes; only 3 and 4 are handled, and other
        /// counts show an error dialog.
        /// </summary>
        public static int gradient_editor_init_param_count;
        /// <summary>
        /// Reused argument array for Init: slot 0 receives the gradient on each set_gradient call,
        /// and the other slots are filled once in init_reflection.
        /// </summary>
        public static object[] gradient_editor_init_args_buffer;
        /// <summary>
        /// Static guard, so the reflection setup runs only once per script domain rather than once
        /// per window.
        /// </summary>
        public static bool has_been_init;

        /// <summary>
        /// ScriptableObject holder for the gradient, so EditorJsonUtility can serialize it into and
        /// out of importer userData.
        /// </summary>
        public static Gradient_Wrapper grad;

        public static string last_save_dir = "Assets/";
        public static string last_save_filename = "Gradient.png";

        /// <summary>
        /// Folder in which OnDestroy creates the Gradients subfolder for automatic saves.
        /// </summary>
        public string save_location;

        /// <summary>
        /// Material property that receives the texture; when it is null the editor still works, but
        /// nothing is assigned anywhere.
        /// </summary>
        public MaterialProperty target_prop;

        /// <summary>
        /// Set by edits, mirror and random generation; cleared by set_gradient, a successful import
        /// in save_gradient, and discard.
        /// </summary>
        public static bool is_unsaved = false;

        /// <summary>
        /// Texture that discard puts back on target_prop.
        /// </summary>
        public Texture starting_texture;

        /// <summary>
        /// Pixel count of the baked texture; OnGUI keeps it at 2 or more because evaluate_gradient
        /// divides by width - 1.
        /// </summary>
        public static int gradient_width = 64;
        public static int random_colors = 3;
        public static int rng_type = 0; // 0/1, balanced/random

        /// <summary>
        /// GetWindow focuses an existing Gradient_Editor if one is open, instead of creating a
        /// second one.
        /// </summary>
        public static Gradient_Editor open()
        {
            var window = GetWindow<Gradient_Editor>("Gradient Editor");
            
            window.minSize = new Vector2(550f, 290f);
            window.maxSize = new Vector2(550f, 290f);
            window.Show();

            return window;
        }

        /// <summary>
        /// Auto-save on close: unsaved edits go to a timestamped PNG, with underscores in the time
        /// instead of colons so the name is a valid file name.
        /// </summary>
        public void OnDestroy()
        {
            if (is_unsaved)
            {
                var time = DateTime.Now.ToString("yyyy-MM-dd HH_mm_ss_fff");

                var save_dir = Path.Combine(save_location, "Gradients");

                try
                {
                    Directory.CreateDirectory(save_dir);
                }
                catch (Exception error)
                {
                    EditorUtility.DisplayDialog("ObdaRel Hypno", $"Failed to create directory at '{save_dir}'. More info has been written to the console.", "OK");

                    Debug.LogException(error);

                    // If the folder cannot be created, the method returns and the unsaved gradient
                    // is not written anywhere.
                    return;
                }

                save_gradient($"{save_dir}/Gradient made at {time}.png");
            }
        }

        /// <summary>
        /// Samples the gradient left to right in row-major order: t = x / (width - 1), so the first
        /// column is 0 and the last is 1. For example, width 4 gives t = 0, 1/3, 2/3, 1. Every row
        /// holds the same colors.
        /// </summary>
        public Color[] evaluate_gradient(int width, int height)
        {
            var pixels = new Color[width * height];

            for (var y = 0; y < height; y++)
            {
                for (var x = 0; x < width; x++)
                {
                    var t = (float)x / (width - 1);

                    pixels[y * width + x] = grad.gradient.Evaluate(t);
                }
            }

            return pixels;
        }

        public void save_gradient(string path)
        {
            var width = gradient_width;
            var height = 1;

            var pixels = evaluate_gradient(width, height);

            // The JSON is taken here so that it can be attached to the importer after the PNG is
            // imported.
            var gradient_json = EditorJsonUtility.ToJson(grad);

            var dynamic_res_texture = new Texture2D(width, height);

            dynamic_res_texture.SetPixels(pixels);

            var png_data = dynamic_res_texture.EncodeToPNG();

            try
            {
                File.WriteAllBytes(path, png_data);
            }
            catch (Exception error)
            {
                EditorUtility.DisplayDialog("ObdaRel Hypno", $"Failed to write gradient PNG to '{path}'.\n\nMore info has been logged to the console.", "OK");

                Debug.LogException(error);

                return;
            }

            // Importing creates the importer that the settings below are applied to.
            AssetDatabase.ImportAsset(path);

            var importer = AssetImporter.GetAtPath(path) as TextureImporter;

            // A path outside Assets has no importer; the PNG is already written, but no import
            // settings are applied and the gradient stays marked unsaved.
            if (importer == null)
            {
                return;
            }

            importer.wrapMode = TextureWrapMode.Repeat;
            importer.isReadable = true;
            importer.textureCompression = TextureImporterCompression.Uncompressed;
            importer.alphaSource = TextureImporterAlphaSource.FromInput;
            importer.mipmapEnabled = true;
            importer.streamingMipmaps = true;
            importer.mipmapFilter = TextureImporterMipFilter.KaiserFilter;
            importer.alphaIsTransparency = true;
            // userData carries the gradient JSON, so try_load_gradient can rebuild the editable
            // keys from the PNG later.
            importer.userData = gradient_json;

            // Import settings take effect only after this reimport.
            importer.SaveAndReimport();

            is_unsaved = false;

            if (target_prop != null)
            {
                // Replaces the in-memory preview texture on the material with the saved asset.
                target_prop.textureValue = AssetDatabase.LoadAssetAtPath<Texture2D>(path);
            }
        }

        /// <summary>
        /// Makes sure grad exists on every call, then performs the reflection setup only once.
        /// After that it passes the current gradient to the internal editor. The HDR and
        /// editing-flag slots of the Init arguments are filled according to Init's parameter count.
        /// </summary>
        void init_reflection()
        {
            if (grad == null)
            {
                grad = CreateInstance<Gradient_Wrapper>();
            }

            if (has_been_init)
            {
                return;
            }

            has_been_init = true;

            // The internal type is looked up in the same assembly as UnityEditor.Editor, because
            // it is not public.
            var unity_gradient_editor_type = typeof(Editor).Assembly.GetType("UnityEditor.GradientEditor");

            gradient_editor = Activator.CreateInstance(unity_gradient_editor_type);
            gradient_editor_init = unity_gradient_editor_type.GetMethod("Init");

            gradient_ongui = unity_gradient_editor_type.GetMethod("OnGUI");

            gradient_editor_init_param_count = gradient_editor_init.GetParameters().Count();

            gradient_editor_init_args_buffer = new object[gradient_editor_init_param_count];
            
            if (gradient_editor_init_param_count == 4)
            {
                // set HDR config & non-scene-level editing flag

                gradient_editor_init_args_buffer[1] = 0;
                gradient_editor_init_args_buffer[2] = false;
                gradient_editor_init_args_buffer[3] = ColorSpace.Linear;
            }
            else if (gradient_editor_init_param_count == 3)
            {
                // set HDR config & non-scene-level editing flag

                gradient_editor_init_args_buffer[1] = 0;
                gradient_editor_init_args_buffer[2] = false;
            }
            else
            {
                // The buffer stays allocated but unfilled, so set_gradient below shows its own
                // dialog instead of invoking Init.
                EditorUtility.DisplayDialog("ObdaRel Hypno", $"Internal tooling error: gradient_editor_init_param_count values is {gradient_editor_init_param_count} which is not handled! (during init_reflection)\n\nLet us know about this on community.example", "OK");
            }

            // set_gradient calls init_reflection again, but has_been_init is already true, so it
            // returns at once and there is no recursion.
            set_gradient(grad.gradient);
        }

        /// <summary>
        /// Hands a gradient to the internal editor through Init and clears the unsaved flag.
        /// Callers that change the gradient therefore set is_unsaved again after this call.
        /// </summary>
        void set_gradient(Gradient gradient)
        {
            init_reflection();

            is_unsaved = false;

            gradient_editor_init_args_buffer[0] = gradient;

            if (gradient_editor_init_param_count == 4)
            {
                gradient_editor_init.Invoke(gradient_editor, gradient_editor_init_args_buffer);
            }
            else if (gradient_editor_init_param_count == 3)
            {
                gradient_editor_init.Invoke(gradient_editor, gradient_editor_init_args_buffer);
            }
            else
            {
                EditorUtility.DisplayDialog("ObdaRel Hypno", $"Internal tooling error: gradient_editor_init_param_count values is {gradient_editor_init_param_count} which is not handled! (during set_gradient)\n\nLet us know about this on community.example", "OK");
            }
        }

        /// <summary>
        /// Expects an Assets-relative path and returns silently if the file is not an imported
        /// texture. Without userData, grad keeps its current keys, and those are passed to the
        /// editor again.
        /// </summary>
        public void try_load_gradient(string path)
        {
            var importer = AssetImporter.GetAtPath(path) as TextureImporter;

            if (importer == null)
            {
                return;
            }

            if (grad == null)
            {
                grad = CreateInstance<Gradient_Wrapper>();
            }

            if (string.IsNullOrWhiteSpace(importer.userData))
            {
                EditorUtility.DisplayDialog("Gradient Editor", "No gradient data was found on the Unity metadata of the image. No gradient will be loaded", "OK");
            }
            else
            {
                // Overwrites the fields of the existing grad instead of creating a new wrapper.
                EditorJsonUtility.FromJsonOverwrite(importer.userData, grad);
            }

            set_gradient(grad.gradient);
        }

        /// <summary>
        /// Builds an unsaved preview texture for the material; Apply(true, false) uploads it with
        /// mipmaps and leaves it readable.
        /// </summary>
        public void update_mat_texture()
        {
            if (target_prop == null)
            {
                return;
            }

            var height = 1;

            var pixels = evaluate_gradient(gradient_width, height);

            var dynamic_res_texture = new Texture2D(gradient_width, height);

            dynamic_res_texture.SetPixels(pixels);
            dynamic_res_texture.Apply(true, false);

            target_prop.textureValue = dynamic_res_texture;
        }

        public void OnGUI()
        {
            init_reflection();

            EditorGUILayout.Space();

            Rect rect;

            var changed = false;

            {
                // A 146 px tall area for the internal editor, inset 10 px on each side.
                rect = GUILayoutUtility.GetRect(position.width, 146f);
                rect.x += 10;
                rect.width -= 20;

                changed = false;

                EditorGUI.BeginChangeCheck();

                // The internal editor draws itself in this rect; the surrounding change check is
                // how edits inside it are detected.
                gradient_ongui.Invoke(gradient_editor, new object[] { rect });

                if (EditorGUI.EndChangeCheck())
                {
                    is_unsaved = true;

                    changed = true;
                }

                EditorGUILayout.Space(6);

                EditorGUIUtility.labelWidth = 100;

                EditorGUI.BeginChangeCheck();

                rect = GUILayoutUtility.GetRect(position.width, 18f);
                rect.x += 27;
                rect.width -= 68;

                gradient_width = EditorGUI.IntField(rect, "Texture Width", gradient_width);

                if (EditorGUI.EndChangeCheck())
                {
                    // Values of 1 or less become 2; a width of 1 would make evaluate_gradient
                    // divide by zero.
                    if (gradient_width <= 1)
                    {
                        gradient_width = 2;
                    }

                    changed = true;
                }

                // A gradient edit and a width change in the same event cause only one texture
                // rebuild.
                if (changed)
                {
                    changed = false;

                    update_mat_texture();
                }
            }

            EditorGUILayout.Space();

            var margin_style = new GUIStyle
            {
                margin = new RectOffset(10, 10, 0, 10),
            };

            EditorGUILayout.BeginHorizontal();
            {
                EditorGUILayout.BeginVertical(margin_style);
                {
                    UI.begin_group();
                    {
                        if (GUILayout.Button("Load"))
                        {
                            var selected_file = EditorUtility.OpenFilePanel("Open Gradient", last_save_dir, "png");

                            if (selected_file.Length > 0)
                            {
                                last_save_dir = Path.GetDirectoryName(selected_file);

                                // Only files inside the project can be loaded. The absolute path
                                // is made Assets-relative by replacing the dataPath prefix, so
                                // "C:/P/Assets/Grad/a.png" becomes "Assets/Grad/a.png".
                                if (selected_file.StartsWith(Application.dataPath))
                                {
                                    selected_file = "Assets" + selected_file.Substring(Application.dataPath.Length);

                                    try_load_gradient(selected_file);

                                    if (target_prop != null)
                                    {
                                        // The material gets the loaded asset itself rather than a
                                        // regenerated preview texture.
                                        target_prop.textureValue = AssetDatabase.LoadAssetAtPath<Texture2D>(selected_file);
                                    }
                                }
                                else
                                {
                                    EditorUtility.DisplayDialog("ObdaRel Hypno", "The gradient file is not in the Assets folder of the project, which means we cannot open it! Please move it into the project's Asset folder first.", "OK");
                                }
                            }
                        }

                        if (GUILayout.Button("Manual Save"))
                        {
                            var selected_file = EditorUtility.SaveFilePanel("Save Gradient", last_save_dir, last_save_filename, "png");

                            if (selected_file.Length > 0)
                            {
                                last_save_dir = Path.GetDirectoryName(selected_file);
                                last_save_filename = Path.GetFileName(selected_file);

                                // Paths outside Assets stay absolute; save_gradient then writes
                                // the file but skips the import settings.
                                if (selected_file.StartsWith(Application.dataPath))
                                {
                                    selected_file = "Assets" + selected_file.Substring(Application.dataPath.Length);
                                }

                                save_gradient(selected_file);
                            }
                        }

                        if (GUILayout.Button("Discard Changes & Close"))
                        {
                            if (EditorUtility.DisplayDialog("Gradient Editor", "Are you sure you want to discard changes make to the gradient? This will close the gradient editor and revert the gradient to what it was before.", "Discard", "Cancel"))
                            {
                                // Restores the texture the material had when the editor was
                                // opened, if it was opened for one.
                                if (target_prop != null)
                                {
                                    target_prop.textureValue = starting_texture;
                                }

                                // Clearing the flag before Close stops OnDestroy from saving the
                                // discarded gradient automatically.
                                is_unsaved = false;

                                Close();
                            }
                        }
                    }
                    UI.end_group();
                }
                EditorGUILayout.EndVertical();

                EditorGUILayout.BeginVertical(margin_style);
                {
                    UI.begin_group();
                    {
                        if (GUILayout.Button("Mirror"))
                        {
                            var new_grad = new Gradient();

                            new_grad.mode = grad.gradient.mode;

                            var new_color_keys = new GradientColorKey[grad.gradient.colorKeys.Length];
                            var new_alpha_keys = new GradientAlphaKey[grad.gradient.alphaKeys.Length];

                            if (new_grad.mode == GradientMode.Fixed)
                                for (var i = 0; i < new_color_keys.Length; i++)
                                {
                                    var key = grad.gradient.colorKeys[new_color_keys.Length - i - 1];

                                    new_color_keys[i].color = key.color;
                                    new_color_keys[i].time = grad.gradient.colorKeys[i].time;
                                }
                            else
                                for (var i = 0; i < new_color_keys.Length; i++)
                                {
                                    var key = grad.gradient.colorKeys[new_color_keys.Length - i - 1];

                                    new_color_keys[i].color = key.color;
                                    new_color_keys[i].time = 1f - key.time;
                                }

                            if (new_grad.mode == GradientMode.Fixed)
                                for (var i = 0; i < new_alpha_keys.Length; i++)
                                {
                                    var key = grad.gradient.alphaKeys[new_alpha_keys.Length - i - 1];

                                    new_alpha_keys[i].alpha = key.alpha;
                                    new_alpha_keys[i].time = grad.gradient.alphaKeys[i].time;
                                }
                            else
                                for (var i = 0; i < new_alpha_keys.Length; i++)
                                {
                                    var key = grad.gradient.alphaKeys[new_alpha_keys.Length - i - 1];

                                    new_alpha_keys[i].alpha = key.alpha;
                                    new_alpha_keys[i].time = 1 - key.time;
                                }

                            new_grad.SetKeys(new_color_keys, new_alpha_keys);

                            // set_gradient clears is_unsaved, so the flag is set again after it.
                            set_gradient(new_grad);

                            grad.gradient = new_grad;

                            update_mat_texture();

                            is_unsaved = true;
                        }

                        EditorGUILayout.Space();

                        // Places the keys at (i + 1) / n, so the first key is at 1/n and the last
                        // at 1; n = 3 gives 0.333, 0.667 and 1. Balanced mode gives each of the
                        // first three keys its own saturation and value range, and the remaining
                        // keys a wider range. Free Range samples all ranges fully.
                        if (GUILayout.Button("Generate Random"))
                        {
                            var new_grad = new Gradient();

                            new_grad.mode = grad.gradient.mode;

                            var new_color_keys = new GradientColorKey[random_colors];

                            for (var i = 0; i < random_colors; i++)
                            {
                                var percentage = ((float)(i + 1) / random_colors);

                                Color col;

                                if (rng_type == 0)
                                {
                                    if (i == 0)
                                    {
                                        col = UnityEngine.Random.ColorHSV(0f, 1f, 0.7f, 1f, 0.2f, 1f);
                                    }
                                    else if (i == 1)
                                    {
                                        col = UnityEngine.Random.ColorHSV(0f, 1f, 0.2f, 0.9f, 0.2f, 0.8f);
                                    }
                                    else if (i == 2)
                                    {
                                        col = UnityEngine.Random.ColorHSV(0f, 1f, 0.1f, 0.7f, 0.0f, 0.8f);
                                    }
                                    else
                                    {
                                        col = UnityEngine.Random.ColorHSV(0f, 1f, 0.5f, 1f, 0f, 1f);
                                    }
                                }
                                else
                                {
                                    col = UnityEngine.Random.ColorHSV(0f, 1f, 0.0f, 1.0f, 0f, 1f);
                                }

                                new_color_keys[i] = new GradientColorKey
                                {
                                    color = col,
                                    time = percentage,
                                };
                            }
                            
                            // Only the color keys are set; the alpha keys are whatever the new
                            // Gradient starts with.
                            new_grad.colorKeys = new_color_keys;
                            
                            set_gradient(new_grad);


                            grad.gradient = new_grad;
                            
                            update_mat_texture();

                            is_unsaved = true;
                        }

                        // Keeps the count between 2 and 8; it is read on the next Generate Random
                        // click.
                        random_colors = EditorGUILayout.IntSlider("Colors Count", random_colors, 2, 8);

                        rng_type = EditorGUILayout.Popup("RNG Type", rng_type, new[] { "Balanced", "Free Range" });
                    }
                    UI.end_group();
                }
                EditorGUILayout.EndVertical();
            }
            EditorGUILayout.EndHorizontal();

            EditorGUILayout.Space();
        }
    }
}
