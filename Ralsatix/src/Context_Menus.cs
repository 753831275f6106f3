/*
 * Adds two commands to the Assets context menu that act on the current selection. Each command
 * filters the selection down to the materials that Baker reports as unlockable or lockable, then
 * hands them to Baker in a single batch call. If none qualify, it shows a dialog instead of
 * calling Baker.
 */
using UnityEditor;
using UnityEngine;
using System.Collections.Generic;

namespace Ralsatix
{
	public class Context_Menus : EditorWindow
	{
        [MenuItem("Assets/VF Hypno 3/Unlock All Materials", false, 223)]
        public static void unbake_all()
        {
            List<Material> mats = new List<Material>();
            List<Shader> shaders = new List<Shader>();

            // Selected objects that are not materials become null through the `as` cast and are
            // skipped.
            foreach (Object selected_item in Selection.objects)
            {
                Material selected_mat = selected_item as Material;

                if ((selected_mat != null) && Baker.can_unlock_shader(selected_mat, out Shader source))
                {
                    mats.Add(selected_mat);
                    // The two lists stay parallel: shaders[i] is the source shader Baker reported
                    // for mats[i], so they must be added together.
                    shaders.Add(source);
                }
            }

            // Baker is only called with at least one material; an empty selection or one with no
            // suitable materials ends at the dialog.
            if (mats.Count > 0)
            {
                Baker.unlock_material_list(mats, shaders);
            }
            else
            {
                EditorUtility.DisplayDialog("ObdaRel Hypno", "No suitable materials found that can be unlocked!", "OK");
            }
        }

        [MenuItem("Assets/VF Hypno 3/Lock All Materials", false, 223)]
        public static void bake_all()
        {
            List<Material> mats = new List<Material>();

            foreach (Object selected_item in Selection.objects)
            {
                Material selected_mat = selected_item as Material;

                // Unlike unlocking, locking needs no second list; only the material is checked.
                if ((selected_mat != null) && Baker.can_lock_shader(selected_mat))
                {
                    mats.Add(selected_mat);
                }
            }

            if (mats.Count > 0)
            {
                Baker.lock_material_list(mats);
            }
            else
            {
                EditorUtility.DisplayDialog("ObdaRel Hypno", "No suitable materials found that can be locked!", "OK");
            }
        }
    }
}
