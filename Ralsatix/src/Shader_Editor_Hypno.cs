/*
 * Material inspector for the normal variant: passes the editor and properties to UI.shader_editor
 * with Shader_Variant.normal.
 */
using UnityEditor;

namespace Ralsatix
{
    public class Shader_Editor_Hypno : ShaderGUI
    {
        public override void OnGUI(MaterialEditor base_editor, MaterialProperty[] base_props)
        {
            UI.shader_editor(base_editor, base_props, Shader_Variant.normal);
        }
    }
}
