/*
 * Forwards material-variant queries and updates to delegate fields that other code can assign at
 * runtime. Each wrapper checks its delegate first, so with nothing assigned a material reads as no
 * variant, its parent as null, and setting a parent does nothing.
 */
using System;
using UnityEditor;
using UnityEngine;

namespace Ralsatix {
	public static class Dynamic_Linking {
		public static Func<Material, bool> is_material_variant_impl;
		public static Func<Material, Material> get_material_variant_parent_impl;
		public static Action<Material, Material> set_material_variant_parent_impl;


		public static bool is_material_variant(Material mat) {
			return is_material_variant_impl != null && is_material_variant_impl(mat);
		}
		public static Material get_material_variant_parent(Material mat) {
			if (get_material_variant_parent_impl != null) {
				return get_material_variant_parent_impl(mat);
			}
			return null;
		}
		public static void set_material_variant_parent(Material mat, Material parent) {
			if (set_material_variant_parent_impl != null) {
				set_material_variant_parent_impl(mat, parent);
			}
		}
	}
}
