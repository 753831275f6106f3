/*
 * Editor window where the user places a UV-space center point by clicking or dragging on a square
 * preview showing either a rasterized UV wireframe or a chosen texture. Each OnGUI call builds the
 * selection UI, regenerates the wireframe through DrawLine only when the mesh, slot or channel
 * changes, draws the preview with a red marker, and turns mouse input into a new center_prop
 * value. Selections and the preview are static, so they carry over between windows. ctx and
 * center_prop are read without null checks, so they must be set before the window first draws.
 */
using System;
using System.Collections.Generic;
using UnityEditor;
using UnityEngine;
using UnityEngine.Rendering;

using static Ralsatix.UI;
namespace Ralsatix {
	public class UV_Center_Picker : EditorWindow {
		public static int submesh_index = 0;
		public static int uv_index      = 0;

		public static Texture2D preview_tex;
		/// <summary>
		/// Side of the generated wireframe texture in pixels and the cap on the drawn preview size;
		/// UVs are scaled by it, so UV (0.5, 0.25) lands on pixel (512, 256).
		/// </summary>
		public static int preview_tex_size = 1024;
		public static Mesh mesh;

		public Editor_Context ctx;
		public MaterialProperty center_prop;

		public static GUIStyle tex_style;

		/// <summary>
		/// Set when a press starts inside the preview and cleared on mouse-up, so a drag that
		/// leaves the preview keeps moving the point.
		/// </summary>
		public static bool is_center_picker_active = false;
		public static Texture2D checkerboard_placeholder_tex;


		public static int[]    visualization_mode_VALUES = new int   [] {0, 1};
		public static string[] visualization_mode_NAMES  = new string[] {"UV Wireframe from Mesh", "Texture"};
		public static int visualization_mode = 0;



		/// <summary>
		/// GetWindow reuses an open picker if there is one; callers still assign ctx and
		/// center_prop on the returned window.
		/// </summary>
		public static UV_Center_Picker open() {
			var win = GetWindow<UV_Center_Picker>("UV Center Picker");
			win.minSize = new Vector2(500, 600);
			win.Show();
			return win;
		}

		/// <summary>
		/// Stays in [0, 1) for negatives too: frac(-0.25) is 0.75 because Math.Floor rounds down to
		/// -1.
		/// </summary>
		private float frac(float x) {
			return x - (float) Math.Floor(x);
		}
		private float inv_frac(float x) {
			return 1 - frac(x);
		}
		/// <summary>
		/// Coverage is inverted into a grey level and written as an opaque pixel that replaces the
		/// old one: coverage 1 gives black, 0 gives white, 0.25 gives grey 0.75.
		/// </summary>
		private void set_pixel_with_alpha(int x, int y, float alpha, Texture2D tex) {
			alpha = 1 - alpha;
			var col_fg = Color.white;
			var col_bg = Color.black;
			var col    = new Color(col_fg.r*alpha + col_bg.r*(1 - alpha),
			                       col_fg.g*alpha + col_bg.g*(1 - alpha),
			                       col_fg.b*alpha + col_bg.b*(1 - alpha));
			tex.SetPixel(x, y, col);
		}
		/// <summary>
		/// Antialiased line in the Xiaolin Wu style: steep lines swap x and y so the loop steps
		/// along the longer axis, endpoints are swapped so x increases, and each step splits
		/// coverage between the two pixels around the exact y. A and B are truncated to integers
		/// first, so their sub-pixel position is lost.
		/// </summary>
		public void DrawLine(Vector2 A, Vector2 B, Texture2D tex) {
			int x = (int)A.x, y = (int)A.y, x2 = (int)B.x, y2 = (int)B.y;
			bool steep = Math.Abs(y2 - y) > Math.Abs(x2 - x);
			if (steep) {
				int t;
				t = x; x = y; y = t;
				t = x2; x2 = y2; y2 = t;
			} 
			if (x > x2) {
				int t;
				t = x; x = x2; x2 = t;
				t = y; y = y2; y2 = t;
			}
			int dx = x2 - x, dy = y2 - y;
			// dx is zero only when both points truncate to the same pixel, because after a steep
			// swap the longer span is on x; gradient 1 then avoids dividing by zero.
			float gradient = dx == 0 ? 1 : (float) dy / dx;
			// ytmp means y-value intersected
			float ytmp;
			var xtmp = x;

			ytmp = y + gradient * (xtmp - x);
			// x is already an integer, so x + 0.5 always has fraction 0.5 and each endpoint gets
			// half coverage; ytmp here equals the integer y, so the pixel above gets none.
			float xgap = inv_frac(x + 0.5f);
			int xpxl1 = xtmp;
			if (steep) {
				set_pixel_with_alpha((int) Math.Floor(ytmp), xpxl1, inv_frac(ytmp) * xgap, tex);
				set_pixel_with_alpha((int) Math.Floor(ytmp) + 1, xpxl1, frac(ytmp) * xgap, tex);
			} else {
				set_pixel_with_alpha(xpxl1, (int) Math.Floor(ytmp), inv_frac(ytmp) * xgap, tex);
				set_pixel_with_alpha(xpxl1, (int) Math.Floor(ytmp) + 1, frac(ytmp) * xgap, tex);
			}
			float interpart = ytmp + gradient;

			xtmp = x2;
			ytmp = y2 + gradient * (xtmp - x2);
			xgap = frac(x2 + 0.5f);
			int xpxl2 = xtmp;
			if (steep) {
				set_pixel_with_alpha((int) Math.Floor(ytmp), xpxl2, inv_frac(ytmp) * xgap, tex);
				set_pixel_with_alpha((int) Math.Floor(ytmp) + 1, xpxl2, frac(ytmp) * xgap, tex);
			} else {
				set_pixel_with_alpha(xpxl2, (int) Math.Floor(ytmp), inv_frac(ytmp) * xgap, tex);
				set_pixel_with_alpha(xpxl2, (int) Math.Floor(ytmp) + 1, frac(ytmp) * xgap, tex);
			}

			// For A=(0,0), B=(4,1): gradient 0.25, interior columns 1 to 3 split rows 0 and 1 as
			// 0.75/0.25, 0.5/0.5 and 0.25/0.75, and the endpoints get 0.5 on rows 0 and 1.
			if (steep) {
				for (int i = xpxl1 + 1; i <= xpxl2 - 1; i++) {
					set_pixel_with_alpha((int) Math.Floor(interpart), i, inv_frac(interpart), tex);
					set_pixel_with_alpha((int) Math.Floor(interpart) + 1, i, frac(interpart), tex);
					interpart += gradient;
				}
			} else {
				for (int i = xpxl1 + 1; i <= xpxl2 - 1; i++) {
					set_pixel_with_alpha(i, (int) Math.Floor(interpart), inv_frac(interpart), tex);
					set_pixel_with_alpha(i, (int) Math.Floor(interpart) + 1, frac(interpart), tex);
					interpart += gradient;
				}
			}
		}
		public void on_undo() {
			this.Repaint();
			// The `props` variable array can become out-of-sync, so update the reference to make sure we're referring to the right memory location.
			// Not using the caching version of find_prop is a bit slow, but it's okay I think, because it'll be called only once per undo/redo.
			center_prop = ctx.find_prop_slow_uncached(center_prop.name);
		}
		/// <summary>
		/// Paired with the removal in OnDestroy so a closed window stops receiving undo callbacks.
		/// </summary>
		public void Awake() {
			Undo.undoRedoPerformed += on_undo;
		}
		public void OnDestroy() {
			Undo.undoRedoPerformed -= on_undo;
		}

		public void OnGUI() {

			init_styles();

			// initialize static resources if it didn't already happen
			if (tex_style == null) {
				tex_style              = new GUIStyle(EditorStyles.label);
				tex_style.stretchWidth = true;
				tex_style.stretchHeight= true;
				tex_style.alignment    = TextAnchor.UpperLeft;
			}
			if (checkerboard_placeholder_tex == null) {
				checkerboard_placeholder_tex = Resources.Load<Texture2D>("vfhe3-checkerboard");
			}
			// end init


			EditorGUI.indentLevel += 1;

			EditorGUILayout.Space(20);
			visualization_mode = EditorGUILayout.IntPopup("Visualization Mode", visualization_mode, visualization_mode_NAMES, visualization_mode_VALUES);
			EditorGUILayout.Space();

			if (visualization_mode == 0) { // via mesh topology
				// Regeneration runs only on frames where the mesh, slot or channel changed, not on
				// every repaint.
				var need_regenerate = false;
				begin_group();
				EditorGUILayout.LabelField("UV Wireframe Generator", bold_label);
				
				EditorGUI.BeginChangeCheck();
				mesh = (Mesh) EditorGUILayout.ObjectField("Mesh", mesh, typeof(Mesh), false);
				if (EditorGUI.EndChangeCheck()) { need_regenerate = true; }


				if (mesh != null) { // show more UI
					EditorGUILayout.Space();
					
					string[] submeshes = new string[mesh.subMeshCount];
					for (int i = 0; i < submeshes.Length; i++) {
						submeshes[i] = i.ToString();
					}
					// Clamps the stored slot into the new mesh's range; a mesh with zero submeshes
					// gives 0.
					submesh_index = Mathf.Max(0, Mathf.Min(submeshes.Length - 1, submesh_index));


					// UV READ
					int attrib_count = 0;
					// This count sizes the option arrays, so it tests the same channels as the
					// filling pass below.
					attrib_count += mesh.HasVertexAttribute(VertexAttribute.TexCoord0) ? 1 : 0;
					attrib_count += mesh.HasVertexAttribute(VertexAttribute.TexCoord1) ? 1 : 0;
					attrib_count += mesh.HasVertexAttribute(VertexAttribute.TexCoord2) ? 1 : 0;
					attrib_count += mesh.HasVertexAttribute(VertexAttribute.TexCoord3) ? 1 : 0;
					attrib_count += mesh.HasVertexAttribute(VertexAttribute.TexCoord4) ? 1 : 0;
					attrib_count += mesh.HasVertexAttribute(VertexAttribute.TexCoord5) ? 1 : 0;
					attrib_count += mesh.HasVertexAttribute(VertexAttribute.TexCoord6) ? 1 : 0;
					attrib_count += mesh.HasVertexAttribute(VertexAttribute.TexCoord7) ? 1 : 0;
					var uv_string_options = new string[attrib_count];
					var uv_value_options = new int[attrib_count];
					{
						int uv_info_cursor = 0;
						// Appends at uv_info_cursor; a mesh with only UV0 and UV2 gives names UV0,
						// UV2 and values 0, 2.
						void set_uv_option(string name, int index) {
							uv_string_options[uv_info_cursor] = name;
							uv_value_options [uv_info_cursor] = index;
							uv_info_cursor += 1;
						}


						if (mesh.HasVertexAttribute(VertexAttribute.TexCoord0)) { set_uv_option("UV0", 0); }
						if (mesh.HasVertexAttribute(VertexAttribute.TexCoord1)) { set_uv_option("UV1", 1); }
						if (mesh.HasVertexAttribute(VertexAttribute.TexCoord2)) { set_uv_option("UV2", 2); }
						if (mesh.HasVertexAttribute(VertexAttribute.TexCoord3)) { set_uv_option("UV3", 3); }
						if (mesh.HasVertexAttribute(VertexAttribute.TexCoord4)) { set_uv_option("UV4", 4); }
						if (mesh.HasVertexAttribute(VertexAttribute.TexCoord5)) { set_uv_option("UV5", 5); }
						if (mesh.HasVertexAttribute(VertexAttribute.TexCoord6)) { set_uv_option("UV6", 6); }
						if (mesh.HasVertexAttribute(VertexAttribute.TexCoord7)) { set_uv_option("UV7", 7); }
					}
					uv_index = Mathf.Min(uv_value_options.Length, uv_index);

					EditorGUI.BeginChangeCheck();
					submesh_index = EditorGUILayout.Popup("Material Slot", submesh_index, submeshes);
					uv_index      = EditorGUILayout.IntPopup("UV Map Channel", uv_index, uv_string_options, uv_value_options);
					if (EditorGUI.EndChangeCheck()) { need_regenerate = true; }
				}
				end_group();

				// Generate preview
				if (need_regenerate && mesh != null) {
					// The new texture is filled white pixel by pixel, with column i % size and row
					// i / size, so the lines drawn later appear dark on white.
					preview_tex = new Texture2D(preview_tex_size, preview_tex_size, TextureFormat.ARGB32, true);
					for (int i = 0; i < preview_tex_size*preview_tex_size; i++) {
						preview_tex.SetPixel(i % preview_tex_size, i / preview_tex_size, Color.white);
					}
					preview_tex.alphaIsTransparency = false;

					List<Vector2> uv_buffer = new List<Vector2>();
					int[] triangles   = mesh.GetIndices(submesh_index);
					mesh.GetUVs(uv_index, uv_buffer);
					// A channel the mesh lacks reads no UVs, so the preview stays blank.
					if (uv_buffer.Count == 0) { triangles = new int[0]; }

					// https://docs.unity3d.com/ScriptReference/MeshTopology.Triangles.html
					var topology = mesh.GetTopology(submesh_index);
					if (topology == MeshTopology.Triangles) {
						// Three indices per triangle give three edges; an edge shared by two
						// triangles is drawn twice.
						for (int i = 0; i < triangles.Length; i += 3) {
							var p0 = uv_buffer[triangles[i + 0]];
							var p1 = uv_buffer[triangles[i + 1]];
							var p2 = uv_buffer[triangles[i + 2]];

							DrawLine(p0 * preview_tex_size, p1 * preview_tex_size, preview_tex);
							DrawLine(p1 * preview_tex_size, p2 * preview_tex_size, preview_tex);
							DrawLine(p2 * preview_tex_size, p0 * preview_tex_size, preview_tex);
						}
					} else if (topology == MeshTopology.Quads) {
						for (int i = 0; i < triangles.Length; i += 4) {
							var p0 = uv_buffer[triangles[i + 0]];
							var p1 = uv_buffer[triangles[i + 1]];
							var p2 = uv_buffer[triangles[i + 2]];
							var p3 = uv_buffer[triangles[i + 3]];
							DrawLine(p0 * preview_tex_size, p1 * preview_tex_size, preview_tex);
							DrawLine(p1 * preview_tex_size, p2 * preview_tex_size, preview_tex);
							DrawLine(p2 * preview_tex_size, p3 * preview_tex_size, preview_tex);
							DrawLine(p3 * preview_tex_size, p0 * preview_tex_size, preview_tex);
						}
					} else {
						// Other topologies leave the texture white and only report the problem.
						EditorUtility.DisplayDialog(
							"ObdaRel Hypno", 
							"Cannot generate wireframe for mesh as the topology of the submesh is '"+topology.ToString()+"', and it's not supported.\n\n" +
							"Only triangle and quad topologies are supported.", 
							"OK");
					}
					preview_tex.Apply(true, false);
				}
			} else if (visualization_mode == 1) { // via Texture preview
				begin_group();
				EditorGUILayout.LabelField("Visualize via Texture", bold_label);

				// preview texture target
				EditorGUILayout.BeginHorizontal();
				EditorGUILayout.PrefixLabel("Texture");
				// A texture picked here replaces the shared preview_tex, including a generated
				// wireframe, until the next regeneration.
				preview_tex = (Texture2D) EditorGUILayout.ObjectField(preview_tex, typeof(Texture2D), false);
				EditorGUILayout.EndHorizontal();

				end_group();
			}


			begin_group();
			EditorGUILayout.LabelField("Picker", bold_label);
			vector2_property("Position", center_prop, ctx, Docs.none);
			end_group();
			
			var r = GUILayoutUtility.GetRect(GUIContent.none, GUIStyle.none, GUILayout.ExpandHeight(true), GUILayout.ExpandWidth(true));
			// The preview is made square from the free area, then capped at preview_tex_size
			// pixels.
			r.width = r.height = (int) Math.Min(r.width, r.height);



			// texture is locked at 1:1 aspect ratio, so we don't have to worry about filling r horizontally
			r.width = r.height = (int) Math.Min(r.width, preview_tex_size);



			// if the view is anything but square, center the texture preview
			if (r.width < position.width) {
				// Adds half the leftover window width: a 900-pixel window and a 600-pixel square
				// give 150.
				r.x += position.width/2 - r.width/2;
			}

			// draw the image aspect ratio
			if (preview_tex != null) {
				EditorGUI.DrawTextureTransparent(r, preview_tex);
			} else {
				EditorGUI.DrawTextureTransparent(r, checkerboard_placeholder_tex);
			}

			var POINT = new Vector2(4, 4);
			// Maps the UV point to GUI space with v flipped, since GUI y grows downward: with r at
			// (0, 100) and size 400, center (0.25, 0.75) becomes (0.25, 0.25), then (100, 100),
			// then (100, 200).
			var pos = new Vector2(center_prop.vectorValue.x, center_prop.vectorValue.y);
			pos.y = 1-pos.y;
			pos *= r.size;
			pos += r.position;

			EditorGUI.DrawRect(new Rect(pos - POINT/2, POINT), Color.red);

			var evt = Event.current;
			// MouseDown counts for any button, MouseDrag only for the left one.
			bool is_dragging = evt.type == EventType.MouseDown || (evt.type == EventType.MouseDrag && evt.button == 0);
			if (is_dragging && is_center_picker_active == false && r.Contains(evt.mousePosition)) {
				is_center_picker_active = true;
			}
			if (evt.type == EventType.MouseUp) {
				is_center_picker_active = false;
			}
			if (is_center_picker_active && is_dragging) {
				// Inverse of the marker mapping: (100, 200) gives (0.25, 0.25), flipped to (0.25,
				// 0.75); the clamps below pin the point to the edge when dragging past it.
				var mouse_pos = evt.mousePosition;
				mouse_pos -= r.position;
				mouse_pos /= r.size;
				mouse_pos.y = 1-mouse_pos.y;

				mouse_pos.x = Mathf.Clamp(mouse_pos.x, 0, 1);
				mouse_pos.y = Mathf.Clamp(mouse_pos.y, 0, 1);
				
				// Only x and y are kept; z and w of the property are set to 0.
				center_prop.vectorValue = new Vector4(mouse_pos.x, mouse_pos.y, 0, 0);
				this.Repaint();
			}
		}
	}
}
