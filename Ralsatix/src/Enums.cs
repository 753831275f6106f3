/*
 * Declares integer-backed enums for rendering modes, shader variants and texture flags.
 */
using UnityEditor;
namespace Ralsatix
{
    public enum Rendering_Mode
    {
        opaque = 0,
        transparent = 1,
        dithered_transparency = 2,
        cutout = 3
    }
    public enum Shader_Variant
    {
        normal = 0,
        /// <summary>
        /// hypno reuses normal's value 0, so the two names compare equal.
        /// </summary>
        hypno = normal,
        focus = 1,
        screenspace = 2
    }
    public enum Texture_Flags
    {
        none = 0,
        is_linear = 1,
        is_normal = 2
    }
}
