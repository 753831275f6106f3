using System.Collections.Generic;
namespace Ralsatix {
	/// <summary>
	/// Per-inspector state passed to drawing helpers.
	/// </summary>
	public class Editor_Context {
		public Rendering_Mode mode;
		public Shader_Variant variant;
		public bool is_baked;

		public bool can_edit;

		public bool is_modulator_child;
		public float modulated_bg_indent_level;

		public UnityEngine.Material   single_material;     // NOTE: Use is_multi_editing if you want to check if user has selected multiple materials.
		public UnityEditor.MaterialEditor editor;
		/// <summary>
		/// Can go stale after undo, so the code uses find_prop_slow_uncached there.
		/// </summary>
		public UnityEditor.MaterialProperty[] props; // basically just MaterialEditor.GetMaterialProperties
		public bool is_multi_editing;
		/// <summary>
		/// Lookup from property name to property, used by find_prop.
		/// </summary>
		public Dictionary<string, UnityEditor.MaterialProperty> prop_lut;

		public List<UnityEditor.MaterialProperty> custom_properties;






		// prop_* is for frequently used props, so that we can store them to the structure without lengthy string search
		public UnityEditor.MaterialProperty prop_uv_center_advanced_mode;
		public UnityEditor.MaterialProperty prop_perceptual_color_shift;


		public UnityEditor.MaterialProperty find_prop(string name, bool can_be_null = false) {
			return UI.find_prop(name, prop_lut, can_be_null);
		}
		/// <summary>
		/// Fetches the properties of all edited targets again, which avoids stale references at the
		/// cost of a full rebuild.
		/// </summary>
		public UnityEditor.MaterialProperty find_prop_slow_uncached(string name, bool can_be_null = false) {
			var props = UnityEditor.MaterialEditor.GetMaterialProperties(editor.targets);
			return UI.find_prop(name, props, can_be_null);
		}
	}
}
