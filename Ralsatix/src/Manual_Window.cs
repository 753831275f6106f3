/*
 * Draws an in-editor manual as a two-pane window: a scrollable list of topic entries on the left
 * and the selected topic's page on the right. Each page is a parameterless instance method built
 * from the small helpers near the end (big_title, line, link, doc_link, centered_image), and the
 * page shown is whichever delegate active_topic holds. Sidebar clicks and doc_link clicks write
 * that delegate, and OnGUI invokes it on every GUI event inside the content pane. OnGUI first
 * builds the shared styles and stores the pane rectangle in doc_rect, which centered_image reads.
 * Screenshots load lazily from Resources into static fields shared by all windows.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEditor;
using UnityEngine;

namespace Ralsatix {
/// <summary>
/// Unity calls OnGUI on this window several times per frame, once for each IMGUI event such as
/// Layout, Repaint and mouse input. Every page method and helper below therefore runs many times
/// per frame and must issue the same sequence of layout controls on each of those passes. open() is
/// the entry point from the editor menu.
/// </summary>
public class Manual_Window : EditorWindow {
	
	/// <summary>
	/// This loads a texture from Resources on its first get() call and caches it. If loading
	/// returns null, the next call retries the load.
	/// </summary>
	public class Lazy_Texture2D {
		/// <summary>
		/// The asset name is handed unchanged to Resources.Load whenever the cache is empty, so the
		/// first call after a failed load tries the same name again.
		/// </summary>
		public string path;
		/// <summary>
		/// Starts null and is filled by get(). Because the instances below sit in static fields,
		/// one loaded texture here serves every window that shows the same screenshot.
		/// </summary>
		public Texture2D tex;
		
		/// <summary>
		/// Only the name is stored and nothing is loaded here, so creating the static instances
		/// below when the class initializes touches no assets.
		/// </summary>
		public Lazy_Texture2D (string path) {
			this.path = path;
		}
		
		/// <summary>
		/// This can return null when no Resources asset matches the path. Callers such as
		/// centered_image read its width and height without checking for null.
		/// </summary>
		public Texture2D get () {
			// Unity's overloaded == makes a destroyed texture compare equal to null, so a texture
			// the editor has unloaded is loaded again on the next call instead of being returned
			// as a dead reference.
			if (tex == null) {
				// Resources.Load<Texture2D> also returns null when an asset with that name exists
				// but is not a texture, so that case falls into the same retry path as a missing
				// asset.
				tex = Resources.Load<Texture2D>(path);
			}
			return tex;
		}
	}
	
	/// <summary>
	/// These are static, so loaded textures are shared across window instances. Each path is a
	/// Resources-relative asset name with no file extension.
	/// </summary>
	public static Lazy_Texture2D img_proper_calibration = new Lazy_Texture2D("vfhe3-proper-calibration");
	public static Lazy_Texture2D img_avatar_preset = new Lazy_Texture2D("vfhe3-avatar-preset");
	public static Lazy_Texture2D img_screenspace = new Lazy_Texture2D("vfhe3-screenspace");
	public static Lazy_Texture2D img_focus = new Lazy_Texture2D("vfhe3-focus");
	public static Lazy_Texture2D img_modulator = new Lazy_Texture2D("vfhe3-modulator");
	public static Lazy_Texture2D img_rotation_modulation = new Lazy_Texture2D("vfhe3-rotation-modulation");
	public static Lazy_Texture2D img_stencil_cover_avatar = new Lazy_Texture2D("vfhe3-stencil-cover-avatar");
	public static Lazy_Texture2D img_avatar_stencil_options = new Lazy_Texture2D("vfhe3-avatar-stencil-options");
	public static Lazy_Texture2D img_stencil_options_avatar_cover = new Lazy_Texture2D("vfhe3-stencil-options-avatar-cover");
	public static Lazy_Texture2D img_stencil_avatar_in_front = new Lazy_Texture2D("vfhe3-stencil-avatar-in-front");
	public static Lazy_Texture2D img_stencil_options_avatar_in_front = new Lazy_Texture2D("vfhe3-stencil-options-avatar-in-front");
	public static Lazy_Texture2D img_spiral_as_mod_setting = new Lazy_Texture2D("vfhe3-spiral-as-mod-setting");
	public static Lazy_Texture2D img_spiral_as_mod_example = new Lazy_Texture2D("vfhe3-spiral-as-mod-example");
	public static Lazy_Texture2D img_animated_property = new Lazy_Texture2D("vfhe3-animated-property");
	public static Lazy_Texture2D img_doc_button = new Lazy_Texture2D("vfhe3-doc-button");
	public static Lazy_Texture2D img_4eyes = new Lazy_Texture2D("vfhe3-4eyes");
	public static Lazy_Texture2D img_stacked_uvs = new Lazy_Texture2D("vfhe3-stacked-uvs");
	public static Lazy_Texture2D img_advanced_uv_mapping_example = new Lazy_Texture2D("vfhe3-advanced-uv-mapping-example");
	public static Lazy_Texture2D img_pick_uv_center = new Lazy_Texture2D("vfhe3-pick-uv-center");
	public static Lazy_Texture2D img_picker_mesh = new Lazy_Texture2D("vfhe3-picker-mesh");
	public static Lazy_Texture2D img_picking_center = new Lazy_Texture2D("vfhe3-picking-center");
	public static Lazy_Texture2D img_specular_dots = new Lazy_Texture2D("vfhe3-specular-dots");
	public static Lazy_Texture2D img_discontinuous_uvs = new Lazy_Texture2D("vfhe3-discontinuous-uvs");
	public static Lazy_Texture2D img_concave_eyes = new Lazy_Texture2D("vfhe3-concave-eyes");
	public static Lazy_Texture2D img_correct_paw_unwrap = new Lazy_Texture2D("vfhe3-correct-paw-unwrap");
	public static Lazy_Texture2D img_color_decal = new Lazy_Texture2D("vfhe3-color-decal");
	public static Lazy_Texture2D img_color_overlay = new Lazy_Texture2D("vfhe3-color-overlay");
	public static Lazy_Texture2D img_symmetry_using_scale = new Lazy_Texture2D("vfhe3-symmetry-using-scale");
	public static Lazy_Texture2D img_advanced_uv_mode = new Lazy_Texture2D("vfhe3-advanced-uv-mode");
	public static Lazy_Texture2D img_heterochromia_config1 = new Lazy_Texture2D("vfhe3-heterochromia-config1");
	public static Lazy_Texture2D img_heterochromia_config2 = new Lazy_Texture2D("vfhe3-heterochromia-config2");
	public static Lazy_Texture2D img_add_ss_mat = new Lazy_Texture2D("vfhe3-add-ss-mat");
	public static Lazy_Texture2D img_ss_proper_mat = new Lazy_Texture2D("vfhe3-ss-proper-mat");
	public static Lazy_Texture2D img_remove_ss_mat = new Lazy_Texture2D("vfhe3-remove-ss-mat");
	public static Lazy_Texture2D img_goo = new Lazy_Texture2D("vfhe3-goo");
	public static Lazy_Texture2D img_dissolve_modulator = new Lazy_Texture2D("vfhe3-dissolve-modulator");
	public static Lazy_Texture2D img_preset_pack = new Lazy_Texture2D("vfhe3-preset-pack-1");
	/// <summary>
	/// These two screenshots are alternatives: editor_animated_materials draws exactly one of them,
	/// chosen by UI.IS_UNITY_2022.
	/// </summary>
	public static Lazy_Texture2D img_animated_materials_2022 = new Lazy_Texture2D("vfhe3-animated-materials-2022");
	public static Lazy_Texture2D img_animated_materials_2019 = new Lazy_Texture2D("vfhe3-animated-materials-2019");
	public static Lazy_Texture2D img_right_click_textures = new Lazy_Texture2D("vfhe3-right-click-textures");
	public static Lazy_Texture2D img_copy_paste_reset = new Lazy_Texture2D("vfhe3-copy-paste-reset");
	public static Lazy_Texture2D img_copy_property_name = new Lazy_Texture2D("vfhe3-copy-property-name");
	public static Lazy_Texture2D img_bulk_lock_unlock = new Lazy_Texture2D("vfhe3-bulk-lock-unlock");
	public static Lazy_Texture2D img_multiedit = new Lazy_Texture2D("vfhe3-multiedit");
	
	/// <summary>
	/// This is the scroll offset of the content pane. It is passed into BeginScrollView and
	/// overwritten by its return value on every OnGUI pass. Switching topics does not reset it, so
	/// a newly chosen page opens at the offset the previous page was scrolled to.
	/// </summary>
	public Vector2 scroll;
	/// <summary>
	/// This is the scroll offset of the sidebar. It is kept separate from scroll so the topic list
	/// and the page scroll independently.
	/// </summary>
	public Vector2 side_scroll;
	
	public Editor_Context ctx;
	
	/// <summary>
	/// These styles are static, so they are built once per domain load and shared by every
	/// Manual_Window. After a script reload the statics are null again and init_ui rebuilds them on
	/// the next OnGUI.
	/// </summary>
	public static GUIStyle selection_style;
	public static GUIStyle line_style;
	public static GUIStyle bold_line_style;
	
	/// <summary>
	/// Within this window each of these URLs is passed only to link or video_tutorial_button, which
	/// hand it to EditorUtility.OpenWithDefaultApp on a click. The window never downloads anything
	/// from them.
	/// </summary>
	public const string TUTORIAL_PLAYLIST = "https://www.youtube.com/playlist?list=PLEaEK5uFqd01lLsBuB3fOLinSxkeBh1yb";
	public const string VIDEO_COMPATIBILITY_TESTER = "https://www.youtube.com/watch?v=Tk3S8KEyYjs";
	public const string VIDEO_QUICK_SETUP = "https://www.youtube.com/watch?v=VmN2TjVCWko";
	public const string VIDEO_CREATING_AVATAR_PRESETS = "https://www.youtube.com/watch?v=bDFnEfv7CCQ";
	public const string VIDEO_CREATING_CUSTOM_CONTACTS = "https://www.youtube.com/watch?v=J2zgCIcplXU";
	public const string VIDEO_GENERIC_CONTACT_SETUP = "https://www.youtube.com/watch?v=Yhoq_mjdVx0";
	public const string VIDEO_UV_UNWRAPPING = "https://www.youtube.com/watch?v=jPXUOl36gyM";
	public const string VIDEO_HYPNO_PAWS = "https://www.youtube.com/watch?v=12bXYVkTuVw";
	public const string VIDEO_STENCIL_EFFECT = "https://www.youtube.com/watch?v=X5Vw4kfVUsQ";
	public const string VIDEO_FOCUS_PREFAB = "https://www.youtube.com/watch?v=RTtMFDbgMaU";
	public const string VIDEO_SCREENSPACE_MASK_PREFAB = "https://www.youtube.com/watch?v=j9WrGbxA5co";
	public const string VIDEO_SCREENSPACE_SIMPLE_SETUP = "https://www.youtube.com/watch?v=maz-H_jSXlM";
	public const string VIDEO_ISOLATION_PREFAB_SETUP = "https://www.youtube.com/watch?v=td9tQY7k6mg";
	public const string VIDEO_DISSOLVE_SPECIAL_FX_SETUP = "https://www.youtube.com/watch?v=eZZAJ4CAdz4";
	public const string VIDEO_EYE_OVERLAY_DISSOLVE_SETUP = "https://www.youtube.com/watch?v=WjF9M5OXa5k";
	public const string VIDEO_FOCUS_QUICK_SETUP = "https://www.youtube.com/watch?v=b7wE9uL8PlU";
	public const string VIDEO_SCREENSPACE_QUICK_SETUP = "https://www.youtube.com/watch?v=KBBd1M04pUw";
	
	/// <summary>
	/// Each style is built only while it is still null, so calling this on every OnGUI pass costs
	/// only the null checks after the first time. The 10 px extra left padding leaves room for the
	/// selection highlight.
	/// </summary>
	public static void init_ui () {
		UI.init_styles();
		// These style names are Unity's built-in tree-view styles, looked up from the current
		// editor skin.
		if (selection_style == null) selection_style = new GUIStyle("TV Selection");
		// Passing a style name converts it to the matching style from the current editor skin, and
		// the GUIStyle constructor then makes a separate copy. The padding and font tweaks below
		// therefore apply to that copy, not to the skin's own style object.
		if (line_style == null) {
			line_style = new GUIStyle("TV Line");
			line_style.padding.left += 10;
		}
		// bold_line_style is a second copy of the same base style rather than a change to
		// line_style, so making it bold leaves the regular sidebar entries at normal weight. Group
		// headers use it, and selectable entries use line_style.
		if (bold_line_style == null) {
			bold_line_style = new GUIStyle("TV Line");
			bold_line_style.fontStyle = FontStyle.Bold;
			bold_line_style.padding.left += 10;
		}
	}
	
	/// <summary>
	/// The attribute adds open() to the editor's menu bar under that path, and Unity requires such
	/// a method to be static. Returning the window lets other code open the manual and then set
	/// fields such as active_topic on it.
	/// </summary>
	[MenuItem("ObdaRel/Hypno Eyes 3/Manual")]
	public static Manual_Window open() {
		// This must be checked before GetWindow, because GetWindow creates the instance. Only a
		// newly created window gets the default placement, so a user's existing size and position
		// are kept.
		bool new_window = !HasOpenInstances<Manual_Window>();
		// With utility set to false, the window opens as a normal dockable editor window.
		// GetWindow returns and focuses the instance that is already open, if there is one, so
		// repeated menu clicks reuse that window.
		var window = GetWindow<Manual_Window>(false, "VF Hypno 3 | Documentation");
		if (new_window) {
			// For a new window, the initial rect is placed at half the screen width and one fifth
			// of the screen height, sized 900×1000.
			window.position = new Rect(Screen.width * 0.5f, Screen.height * 0.2f, 900, 1000);
		}
		// minSize is set on every open, not just for new windows. At the 800 px minimum, the
		// sidebar is 240 px wide and the content pane 540 px after its 10 px insets, so
		// centered_image still draws pictures at its 500 px cap (540 − 30 = 510, capped to 500).
		window.minSize = new Vector2(800, 200);
		window.Show();
		return window;
	}
	
	/// <summary>
	/// Only OnGUI writes this, once per pass and before the active page is drawn, and the helpers
	/// read just its width. Its x and y are window coordinates of the pane including the 10 px
	/// insets, not positions inside the pane's own layout area.
	/// </summary>
	public Rect doc_rect;
	/// <summary>
	/// Any parameterless method of this window fits here. The sidebar's topic() and doc_link both
	/// write it, OnGUI invokes it once per pass, and the sidebar compares it with each entry's
	/// method to decide which row to highlight. Because the field is public, code that receives the
	/// window from open() can also preselect a page.
	/// </summary>
	public Action active_topic;
	
	/// <summary>
	/// The image width is capped at 500 px and kept 30 px narrower than the content pane, and the
	/// height follows the texture's aspect ratio. For example, a 1000×600 texture in a 400 px pane
	/// is drawn at 370×222.
	/// </summary>
	public void centered_image (Lazy_Texture2D img, string text = null) {
		// The first time this screenshot is shown, get() may trigger the Resources load. Later
		// passes reuse the cached texture.
		var tex = img.get();
		float w = Mathf.Min(500, doc_rect.width - 30);
		// The multiplication happens before the division, and in float, so the aspect ratio is not
		// lost to integer division.
		float h = w * tex.height / tex.width;
		// GetRect reserves a w×h slot in the current layout so that the controls after it are
		// placed below the picture. ScaleToFit keeps the texture's own aspect ratio inside that
		// slot, so if layout hands back a rect of a different shape the picture is letterboxed
		// rather than stretched.
		GUI.DrawTexture(GUILayoutUtility.GetRect(w, h), tex, ScaleMode.ScaleToFit);
		// The caption is optional. With the default null no caption row is added at all, while an
		// empty string still adds an empty label row.
		if (text != null) {
			// The flexible spaces on both sides center the caption horizontally under the image.
			GUILayout.BeginHorizontal();
			GUILayout.FlexibleSpace();
			EditorGUILayout.LabelField(text, UI.rich_wrap_label);
			GUILayout.FlexibleSpace();
			GUILayout.EndHorizontal();
		}
		// The trailing space is added whether or not a caption was drawn, so back-to-back images,
		// as in spirals_as_modulators and heterochromic_eyes, never touch.
		EditorGUILayout.Space();
	}
	
	
	////////////////////////////////////////////////////
	// DOCS
	////////////////////////////////////////
	
	public void getting_started () {
		// This page is shown when nothing else has been chosen, because OnGUI falls back to it
		// whenever active_topic is null. It links inward to the tutorial list and outward to an
		// external support server, and each paragraph sits in its own begin/end group pair.
		big_title("Getting Started");
		line("Thank you for purchasing the ObdaRel Hypno Shader!");
		line("You will find coverage of various topics in this manual.");
		
		UI.begin_group();
		line("To get started with using the shader on your avatar, I recommend looking at the 'Setup Methods'. In there you will find the ways you can add the shader to your avatar.");
		space();
		// doc_link receives the method group tutorial_videos, not a call to it, so clicking the
		// label swaps the right pane to that page on the next pass.
		doc_link("We also provide extensive video tutorials. You can find them <a>here</a>.", tutorial_videos);
		UI.end_group();
		
		UI.begin_group();
		line("Afterward, you can start to use the provided material presets or make your own!");
		UI.end_group();
		
		UI.begin_group();
		link("If you are running into trouble, find any bugs, please let us know on our <a>Discord server here!</a>", "https://discord.vendor.example");
		space();
		line("Have fun!");
		UI.end_group();
	}
	
	/// <summary>
	/// A short page of numbered steps that ends on a calibration screenshot. The same
	/// img_proper_calibration instance is also shown at the end of making_a_preset. Since both
	/// pages share one Lazy_Texture2D, whichever page is opened first does the load.
	/// </summary>
	public void preset_calibration () {
		big_title("Preset Calibration");
		line("The process of calibrating an avatar preset involves adjusting the position, scale and rotation of each eye in such a way that will make all the available material presets look right.");
		line("You can calibrate your presets by using the 'Calibration' material and adjusting the manual positioning of your preset on it.");
		space();
		line("To calibrate properly, you'll want to:");
		
		UI.begin_group();
		line("1. Adjust the scale such that the green circle matches the size of the iris of the eye.");
		line("The green area represents the 'main focus' point, where most of the attention will be placed.");
		UI.end_group();
		
		UI.begin_group();
		line("2. Adjust the rotation (and maybe even invert the X/Y scale) of the eye such that the 'up and 'right' arrows properly point up and down.");
		UI.end_group();
		
		centered_image(img_proper_calibration, "A properly calibrated preset");
	}
	
	/// <summary>
	/// This widget is shared by the DLC pages and the combined setup page, so their wording stays
	/// identical.
	/// </summary>
	public void widget_screenspace_dlc_info () {
		// Everything here, screenshot included, is drawn between one UI.begin_group and its
		// matching UI.end_group, so the picture stays with the description and link it
		// illustrates.
		UI.begin_group();
		line("The screenspace DLC lets you cover the screen of the viewer with a spiral that covers their entire vision.");
		link("You can find the screenspace DLC <a>here</a>.", "https://screenspace.vendor.example");
		centered_image(img_screenspace);
		UI.end_group();
	}
	
	/// <summary>
	/// Built exactly like the screenspace widget above, with different text, link and image.
	/// dlc_focus shows it alone, and screenspace_and_focus_dlc shows it after the screenspace
	/// widget.
	/// </summary>
	public void widget_focus_dlc_info () {
		UI.begin_group();
		line("The focus DLCs makes the hypno shader always face the observer, no matter where they or you are looking.");
		link("You can find the focus DLC <a>here</a>.", "https://focus.vendor.example");
		centered_image(img_focus);
		UI.end_group();
	}
	
	/// <summary>
	/// The first group combines a bold lead line with a doc_link to the combined DLC page for
	/// readers who want to skip preset setup. The second titled section then gives the numbered
	/// steps and a screenshot.
	/// </summary>
	public void presets () {
		big_title("Avatar Presets");		
		
		UI.begin_group();
		line("<b>The hypno shader materials need to be configured to work specifically with your avatar.</b>");
		line("Thankfully, we have a bunch of avatar presets available.");
		
		doc_link("If you'd like to skip this setup, please take a look at the <a>Screenspace/Focus DLC options</a> as those do not have to be configured!", screenspace_and_focus_dlc);
		UI.end_group();
		space();
		
		big_title("Using an Avatar Preset");
		
		UI.begin_group();
		line("<b>To configure your material to use an avatar preset:</b>");
		line("1. Select your hypno materials.");
		line("2. Open up the 'Quick Setup' and the 'Avatar presets' tab.");
		line("3. Search for your avatar in the preset list.");
		line("4. Click on the button and follow any instructions that the preset might give you of how to apply the material to your avatar.");
		line("If there are no instructions, apply the material to the eye material slot of your avatar.");
		UI.end_group();
		
		centered_image(img_avatar_preset, "Selecting an avatar preset");
		
		UI.begin_group();
		line("If you find a preset for your avatar and have successfuly put the material on the correct material slot, then you're done!");

		space();
		
		line("If there is no preset available for your avatar, you'll want to try another setup option, or possibly make your own preset.");
		
		UI.end_group();
	}
	
	/// <summary>
	/// Combines the two DLC widgets under their own titles. The text, links and screenshots here
	/// therefore match dlc_screenspace followed by dlc_focus, with an introductory group added in
	/// front that holds a link to a public test world. presets links here.
	/// </summary>
	public void screenspace_and_focus_dlc () {
		big_title("Screenspace/Focus DLCs");	

		UI.begin_group();
		line("The screenspace and focus DLCs do not require avatar specific setup like making a preset or using contacts.");
		space();
		link("You can try out the screenspace and focus DLCs in our public test world <a>here</a>.", "https://vrchat.com/home/world/wrld_7f53389e-ce72-4a5b-95c2-f0ebd070ec22");
		UI.end_group();
		
		space();
		
		big_title("Screenspace DLC");
		widget_screenspace_dlc_info();

		space();
		
		big_title("Focus DLC");
		widget_focus_dlc_info();
	}
	
	/// <summary>
	/// This is the only page whose video_tutorial_button uses VIDEO_EYE_OVERLAY_DISSOLVE_SETUP. The
	/// button sits between the explanation and the screenshot.
	/// </summary>
	public void dissolve_modulation () {
		big_title("Dissolve Modulation");

		UI.begin_group();
		line("You can use a dissolve modulator to dissolve elements in and out as opposed to dissolving in the whole material.");
		UI.end_group();
		
		UI.begin_group();
		line("This is very useful if you want to have a single eye material that can do both hypno and be a normal eye material!");
		line("All you have to do is set up a modulator to show/hide the normal eye texture overlay, for which you can use the dissolve modulator.");
		line("From there, animate the 'Dissolve Progress' property to show/hide the hypno/normal eye.");
		UI.end_group();
		
		video_tutorial_button(VIDEO_EYE_OVERLAY_DISSOLVE_SETUP);

		centered_image(img_dissolve_modulator, "An eye texture set up to dissolve into the hypno effect.");
	}

	/// <summary>
	/// Two titled sections: the first explains how a modulator's 0-to-1 value selects between the
	/// start and end values a property is given, and the second gives numbered steps for attaching
	/// one. only_showing_spirals_up_close links here for readers who are new to modulators.
	/// </summary>
	public void what_is_modulation () {
		big_title("Modulation");

		UI.begin_group();
		line("Modulation lets you attach modulators that will change the value of a property over time.");
		space();
		line("Modulators move between a value of 0 to 1 according to the type of modulator they are.");
		space();
		line("The modulator value will then be converted into a specified 'start' and 'end' value set by you on the modulated property.");
		line("When the modulator is at 0, the property will assume that 'start' value.");
		line("When the modulator is at 1, the property will assume the 'end' value.");
		line("Any modulator values in between will result in a in-between start/end value.");
		
		UI.end_group();
		
		space();
		
		big_title("Using Modulation");
		
		UI.begin_group();
		line("Most, but not all properties can be modulated. If a property has a 'wave' button on the right side of a property, it can be modulated.");
		line("1. Click that button to make the property modulated.");
		line("2. Choose which modulator you want this property to be modulated by.");
		line("3. Click the dropdown button to show the settings of the modulator, if it has any.");
		line("4. Adjust the start and end values that the modulator will modulate between for this property.");
		UI.end_group();
		
		centered_image(img_modulator, "Using a modulator");
	}
	
	/// <summary>
	/// The saw example works because 0 and 360 degrees are the same orientation. When the saw drops
	/// sharply from 1 back to 0, the rotation goes from 360 to 0 with no visible jump.
	/// </summary>
	public void modulating_rotation_params () {
		big_title("Modulation Rotation Parameters");

		UI.begin_group();
		line("If you want to modulate a rotation parameter so that it creates a continuous rotation without any jumps, you can use a simple modulator set to the 'Saw' wave and set the modulation start to 0 and the end to 360.");
		space();

		line("The saw modulator will rise from 0 to 1 and then drop sharply down to 0. With the start and end parameters set to 0 and 360, the modulator will essentially do continuous spins without stopping or jittering.");
		UI.end_group();
		
		centered_image(img_rotation_modulation, "Modulating Rotation");
	}
	
	/// <summary>
	/// Unlike most pages, the screenshot is drawn inside the group, after the external link, so it
	/// shares the group with the description.
	/// </summary>
	public void dlc_preset_pack () {
		big_title("Preset Pack DLC");		

		UI.begin_group();
		line("Want more unique exotic presets? You'll want to grab the preset pack DLC!");
		line("It includes 186 unique hypno materials that are ready to be used with any of the hypno shader variants!");
		link("You can find the preset pack <a>here</a>.", "https://presets.vendor.example");
		
		centered_image(img_preset_pack);
		UI.end_group();
	}
	
	/// <summary>
	/// This page is only a title plus the shared widget. The sidebar's 'Screenspace Variant' entry
	/// opens it.
	/// </summary>
	public void dlc_screenspace () {
		big_title("Screenspace DLC");
		widget_screenspace_dlc_info();
	}
	
	/// <summary>
	/// This page is only a title plus the shared widget. The sidebar's 'Focus Variant' entry opens
	/// it.
	/// </summary>
	public void dlc_focus () {
		big_title("Focus DLC");
		widget_focus_dlc_info();
	}
	
	/// <summary>
	/// A text-only page. hypno_to_screenspace below follows the same three-line pattern with
	/// 'Screenspace' in place of 'Focus', so a wording change usually belongs in both.
	/// </summary>
	public void hypno_to_focus () {
		big_title("Converting Hypno Materials to Focus Materials");

		UI.begin_group();
		line("You can easily convert any hypno material into a focus material.");
		line("Simply select the hypno material, and set the variant option to 'Focus'.");
		space();
		line("You may also need to set the rendering mode to 'Dithered Transparency' to get a smooth fade in and adjust and of the focus specific settings in the Focus tab to dial in the behaviour you want.");
		UI.end_group();
	}
	
	/// <summary>
	/// The 'Converting hypno mats to screenspace' entry in the sidebar's Screenspace DLC group
	/// opens this page.
	/// </summary>
	public void hypno_to_screenspace () {
		big_title("Converting Hypno Materials to Screenspace Materials");	

		UI.begin_group();
		line("You can easily convert any hypno material into a screenspace material.");
		line("Simply select the hypno material, and set the variant option to 'Screenspace'.");
		space();
		line("You may also need to set the rendering mode to 'Dithered Transparency' to get a smooth fade in and adjust and of the screenspace specific settings in the Screenspace tab to dial in the behaviour you want.");
		UI.end_group();
	}
	
	/// <summary>
	/// This is the introductory page for the Stencils sidebar group. It points readers to the two
	/// step-by-step stencil pages listed under it in the sidebar instead of linking to them.
	/// </summary>
	public void stencil_intro () {
		big_title("What are Stencils?");

		UI.begin_group();
		line("Stencils let you choose what to draw and what to not based off of the things that were previously drawn using stencils.");
		line("For example, using stencils I can make it so that my avatar is always rendered in front of a focus spiral whereas everything else is obscured by it.");
		space();
		line("For more information on how to set stencils up, follow the tutorials in the subcategory of this stencil section.");
		UI.end_group();
		
		UI.begin_group();
		line("The stencil effect may not be visible in mirrors or specific worlds. Test with your camera and in different worlds.");
		UI.end_group();
	}
	
	/// <summary>
	/// Both stencil pages are built in the same order: a result image, the video button, then four
	/// numbered groups and a closing group. They share the avatar-side settings and
	/// img_avatar_stencil_options. This page differs from stencil_avatar_in_front only in its
	/// result image, the hypno-side compare operation and the hypno-side screenshot.
	/// </summary>
	public void stencil_avatar_covered () {
		big_title("Avatar covered by Hypno");

		line("This will guide you on setting up a stencil effect for a focus or screenspace material and your avatar materials that will make the hypno material only apprear on top of your avatar and nowhere else.");

		centered_image(img_stencil_cover_avatar, "The result of this setup");
		
		space();
		
		video_tutorial_button(VIDEO_STENCIL_EFFECT);

		UI.begin_group();
		line("1. Enable 'render in front of everything' on your screenspace/focus material.");
		line("This will ensure the proper rendering configuration for your hypno material.");
		UI.end_group();
		
		UI.begin_group();
		line("2. Set up the stencil parameters on your avatar materials.");
		line("Every shader does stencils differently so you'll have to dig around in your shader to find the stencil settings.");
		space();
		line("You'll want to set the stencil parameters to the following:");
		line("* Reference Value: anything above 0 (remember this number!)");
		line("* Read Mask: 255");
		line("* Write Mask: 255");
		// Replace combined with the Always comparison makes every avatar pixel write the reference
		// value into the stencil buffer, whatever was there before. The hypno material later tests
		// against that stored value.
		line("* Pass operation: Replace");
		line("* Compare operation: Always");
		
		centered_image(img_avatar_stencil_options, "The avatar stencil options");
		
		UI.end_group();
		
		UI.begin_group();
		line("3. Set up the stencil parameters on the hypno material.");
		line("You can find the stencil options in the 'Rendering & Advanced'/Stencil tab.");
		space();
		
		line("You'll want to set the stencil parameters to the following:");
		line("* Reference Value: the same reference value as you set on your avatar material.");
		line("* Read Mask: 255");
		line("* Write Mask: 255");
		// Equal lets the hypno material draw only where the avatar wrote the same reference value,
		// which is why the two references must match. Keep leaves the buffer unchanged for later
		// draws.
		line("* Compare operation: Equal");
		line("* Pass operation: Keep");
		
		centered_image(img_stencil_options_avatar_cover, "The hypno material stencil options");
		
		UI.end_group();
		
		UI.begin_group();
		// Higher render queues draw later. This ordering ensures the avatar has written its
		// stencil values before the hypno material tests them.
		line("4. Ensure that the render queue of the hypno material is above the render queue of the avatar materials.");
		line("If your avatar materials are on render queue 2000 for example, the screenspace mat should be above that. So like 2001 or more.");
		UI.end_group();
		
		UI.begin_group();
		line("Afterwards you should be good to go!");
		line("The stencil effect may not be visible in mirrors or specific worlds. Test with your camera and in different worlds.");
		UI.end_group();
	}
	
	/// <summary>
	/// This page mirrors stencil_avatar_covered with the hypno-side test inverted. The avatar-side
	/// list and img_avatar_stencil_options are identical on both pages, so edits to those parts
	/// usually belong in both.
	/// </summary>
	public void stencil_avatar_in_front () {
		big_title("Avatar in Front of Hypno");

		line("This will guide you on setting up a stencil effect for a focus or screenspace material and your avatar materials that will make your avatar always be in front of the hypno material, but the hypno material will cover up everything else.");

		centered_image(img_stencil_avatar_in_front, "The result of this setup");
		
		space();
		
		video_tutorial_button(VIDEO_STENCIL_EFFECT);
		

		UI.begin_group();
		line("1. Enable 'render in front of everything' on your screenspace/focus material.");
		line("This will ensure the proper rendering configuration for your hypno material.");
		UI.end_group();
		
		UI.begin_group();
		line("2. Set up the stencil parameters on your avatar materials.");
		line("Every shader does stencils differently so you'll have to dig around in your shader to find the stencil settings.");
		space();
		line("You'll want to set the stencil parameters to the following:");
		line("* Reference Value: anything above 0 (remember this number!)");
		line("* Read Mask: 255");
		line("* Write Mask: 255");
		line("* Pass operation: Replace");
		line("* Compare operation: Always");
		
		centered_image(img_avatar_stencil_options, "The avatar stencil options");
		
		UI.end_group();
		
		UI.begin_group();
		line("3. Set up the stencil parameters on the hypno material.");
		line("You can find the stencil options in the 'Rendering & Advanced'/Stencil tab.");
		space();
		
		line("You'll want to set the stencil parameters to the following:");
		line("* Reference Value: the same reference value as you set on your avatar material.");
		line("* Read Mask: 255");
		line("* Write Mask: 255");
		// NotEqual inverts the test: the hypno material draws everywhere except the pixels where
		// the avatar wrote the reference value, so the avatar shows through in front of it.
		line("* Compare operation: NotEqual");
		line("* Pass operation: Keep");
		
		centered_image(img_stencil_options_avatar_in_front, "The hypno material stencil options");
		
		UI.end_group();
		
		UI.begin_group();
		line("4. Ensure that the render queue of the hypno material is above the render queue of the avatar materials.");
		line("If your avatar materials are on render queue 2000 for example, the screenspace mat should be above that. So like 2001 or more.");
		UI.end_group();
		
		UI.begin_group();
		line("Afterwards you should be good to go!");
		line("The stencil effect may not be visible in mirrors or specific worlds. Test with your camera and in different worlds.");
		UI.end_group();
	}
	
	/// <summary>
	/// After the group, two screenshots follow back to back: the spiral's setting, then the
	/// modulated result. centered_image's trailing space keeps them apart.
	/// </summary>
	public void spirals_as_modulators () {
		big_title("Using Spirals as Modulators");

		UI.begin_group();
		line("You can use a spiral as a modulator to create advanced effects.");
		space();
		line("Achiving this is possible by enabling any of the spirals, going to the 'Advanced' tab of the spiral and setting the 'Write to modulator' option to any one of the unused Aux modulators.");
		line("This will write the red channel of the spiral into the specified Aux modulator, which you can use later on as a modulator!");
		space();
		line("It's usually best to pair this with hiding the spiral that becomes the modulator by enabling the 'Hide' checkbox in the 'Advanced' dropdown of the spiral.");
		space();
		line("Take a look at the 'Spiral as Modulator' example material for an example of how to use this.");
		
		UI.end_group();
		
		centered_image(img_spiral_as_mod_setting, "A spiral set up to write to an aux modulator");
		centered_image(img_spiral_as_mod_example, "That spiral being used to modulate hue");
	}
	
	/// <summary>
	/// Three titled sections. The last one ends with a doc_link to animated_properties, which
	/// explains how to keep properties changeable after locking.
	/// </summary>
	public void locking () {
		big_title("Locking");

		UI.begin_group();
		line("The hypno shaders have an option to be locked.");
		line("Locking performs various optimization steps on the material to make sure that it does not impact performance while in game.");
		space();
		line("It is <b>HIGHLY</b> recommended that you lock the materials. Not doing so will waste GPU and CPU resources and make you drop FPS.");
		UI.end_group();

		space();

		big_title("Automatic Locking");

		UI.begin_group();
		line("When uploading to VRChat, locking will be done for you automatically.");
		space();
		line("For any other platform, such as CVR or any kind of VTubing software, you'll have to do the locking yourself by clicking the 'lock' button on your materials.");
		UI.end_group();

		space();

		big_title("Locked Shader Properties and Animations");
		
		UI.begin_group();
		line("When locked, you will not be able to edit properties that have not been marked as animated. This is due to the optimization that locking does.");
		line("This also means that animations will not be able to change these properties once the material is locked.");
		space();
		doc_link("To make a property be animable by animations, you have to mark it as 'animated'. You can learn more about this in the <a>Animated Properties section</a>", animated_properties);
		UI.end_group();
	}
	
	/// <summary>
	/// A fixed list drawn as plain lines, with space() calls separating the stages. The listed
	/// order is the evaluation order as the page states it. The page has no links or images.
	/// </summary>
	public void blending_order () {
		big_title("Blending Order");

		UI.begin_group();
		line("There's a certain order in which all the elements of the hypno shader are computed and then blended together:");
		line("Here's the order. The top elements are evaluated first, and the bottom ones are evaluated last:");
		space();
		
		line("* Spiral Background Color");
		space();
		line("* Log Spiral 1 (spiral group 1)");
		line("* Polar Spiral 1 (spiral group 1)");
		line("* Simple Spiral 1 (spiral group 1)");
		space();
		line("* Spiral group 2");
		line("* Spiral group 3");
		space();
		line("* Spiral Color Adjustment");
		space();
		line("* Decal 1-2");
		space();
		line("* Vignette 1-3");
		space();
		line("* Overlay 1-2");
		space();
		line("* Lighting calculations");
		space();
		line("* Dissolve edge color");
		line("* Matcap");
		line("* Color shift");
		line("* Distance color fade");
		space();
		line("* Final opacity");
		
		
		UI.end_group();
	}
	
	/// <summary>
	/// This page is the target of the doc_link at the end of locking. It has three groups of text
	/// and one screenshot below them.
	/// </summary>
	public void animated_properties () {
		big_title("Animated Properties");
		
		UI.begin_group();
		
		line("During locking, the values of the properties will be written into a newly generated shader to increase performance.");
		line("This means that all properties will not be able to be animated after they have been locked.");
		
		UI.end_group();
		
		UI.begin_group();
		line("To allow properties to be animated, they need to be marked as animated.");
		line("You can do this by clicking the 'play' icon to the right of a property. After it's been clicked, the property will be tinted red to indicate that it's animated.");
		line("An animated property will not be written into the shader and will be able to have its value changed by animation clips.");
		UI.end_group();
		
		UI.begin_group();
		line("Beware that not all properties will be animatable to allow the shader to do certain optimizations. If you need to animate a property that cannot be animated, please make a material switch animation instead.");
		UI.end_group();
		
		centered_image(img_animated_property, "Opacity being set as animated");
	}
	
	/// <summary>
	/// One group whose screenshot is drawn inside it, after the two explanatory lines.
	/// </summary>
	public void property_documentation () {
		big_title("Shader Property Documentation");

		UI.begin_group();
		line("Almost every property on the shader has a little '?' button to the right of it.");
		line("You can click that button to view documentation that describes what that property controls and any subtleties about it.");
		
		centered_image(img_doc_button, "Documentation of an opacity property");
		UI.end_group();
	}
	
	/// <summary>
	/// Three approaches, each under its own title. The first section links to making_a_preset for
	/// the center-picking steps. The opening bullet list is drawn with plain lines outside any
	/// group.
	/// </summary>
	public void more_than_2_eyes () {
		big_title("More than 2 Eyes");

		line("There are a few ways to do more than 2 eyes.");
		line("* Adding 2 more eyes.");
		line("* Stacking UV islands.");
		line("* Advanced UV map texture");
		
		space();
		
		big_title("Adding 2 More Eyes");
		
		UI.begin_group();
		line("Each UV configuration has the ability to have up to 4 eyes set up.");
		line("Simply change the number of eyes in the manual positioning tab to 3 or 4 and set those eyes up using the center picking utility.");
		doc_link("For more information, see the documentation about making a preset <a>here</a>.", making_a_preset);
		centered_image(img_4eyes, "4 total eye options");
		UI.end_group();
		
		space();
		
		big_title("Stacking UV Islands");
		UI.begin_group();
		line("For more than 4 eyes, you can edit the UV map of the avatar to have the eyes overlap each other.");
		line("You could end up stacking all the UV islands on the eyes on top of each other to only use one eye.");
		UI.end_group();
		
		centered_image(img_stacked_uvs, "A bunch of UV islands stacked on top of each other");
		
		space();
		big_title("Advanced UV Map Texture");
		UI.begin_group();
		line("If you enable 'UV Center Advanced Mode' on a material, you'll be able to configure a UV center config to use 'Advanced' mode.");
		line("In advanced mode, you can specify a look up texture that'll be sampled using your preferred UV map that will split up the UV into multiple eyes.");
		line("The split is done by placing little UV quads in the texture.");
		
		space();
		
		line("You can find the reference UV quad by looking for the 'Advanced UV Mapping Reference Quad' texture.");
		line("The 'Example Advanced UV Mapping Texture' Texture is an example UV map texture that uses these UV quads");
		line("Take a look at the 'Advanced UV Mapping' example material for an example of how to use this.");
		
		space();
		
		line("If you make a texture like this, make sure to uncheck the sRGB checkbox on it!");
		
		centered_image(img_advanced_uv_mapping_example, "The result of advanced uv mapping texture");
		UI.end_group();
	}
	
	/// <summary>
	/// This is a fixed-width 150 px button that uses a style allowing its label to wrap.
	/// </summary>
	public static bool horiz_button (string text) {
		// GUILayout.Button returns true only on the event in which a click on it completes, so
		// callers run their action once per click rather than on every repaint.
		return GUILayout.Button(text, UI.button_wrapping, GUILayout.Width(150));
	}
	
	/// <summary>
	/// The label and the button share one horizontal row. The button is fixed at 150 px wide, and
	/// clicking it opens the video URL with the system's default app.
	/// </summary>
	public void video_tutorial_button (string link) {
		UI.begin_group();
		
		GUILayout.BeginHorizontal();
		// The label is drawn inside the horizontal row, so it gets whatever width the fixed 150 px
		// button leaves.
		line("There's a video tutorial available that you can follow!");
		
		if (horiz_button("View Tutorial")) {
			EditorUtility.OpenWithDefaultApp(link);
		}
		GUILayout.EndHorizontal();
		
		UI.end_group();
	}

	/// <summary>
	/// The longest setup page. It opens with two doc_links to the contact-mesh pages as
	/// alternatives, then a video button, then numbered groups interleaved with screenshots.
	/// more_than_2_eyes links here.
	/// </summary>
	public void making_a_preset () {
		big_title("Making a Preset");

		line("This requires that part of your avatar that you want to apply this material on needs to be a separate material, meaning other parts such as hair, fluff, etc cannot be part of the same material otherwise they'll also become hypno spirals.");
		space();
		line("If they are not separate, we recommend you try the contact mesh options, as seperating the eyes into their own material slot can be a bit of a headache long-term.");
		doc_link("<a>Generic contact mesh documentation</a>", generic_contact_meshes);
		doc_link("<a>Custom contact mesh documentation</a>", making_contact_meshes);
		space();
		
		video_tutorial_button(VIDEO_CREATING_AVATAR_PRESETS);
		
		UI.begin_group();
		line("1. Apply a hypno material to your avatar in the appropriate material slot (for example, put it on the eye material slot, or the eye specular slot etc) Keep track of which 'number' that slot is.");
		space();
		line("You can use the 'Calibration' material to make sure that the avatar preset you make is properly calibrated and will work with all the provided material presets. You can find it in the ObdaRel/Hypno Eyes 3/Materials/Calibration folder.");
		UI.end_group();
		
		UI.begin_group();
		line("2. Select your material, go to 'Quick Setup/Manual Input'. Click the 'Pick Center' button on the right of one of the 'UV Center' inputs.");
		line("This will open a picker utility.");
		
		line("2.1 (optional) Select the UV source channel that you want to use. Useful if you have a secondary UV map just for spirals.");
		UI.end_group();
		
		centered_image(img_pick_uv_center, "The 'Pick center' button");
		
		UI.begin_group();
		line("3. In the utility, you'll want to find the 'Mesh' property and drag in the mesh of your avatar into it from the 'Project' view.");
		line("You can't drag an FBX in, you'll have to expand the FBX by clicking the 'arrow' and dragging in an object that has a 'mesh' icon instead.");
		UI.end_group();
		
		centered_image(img_picker_mesh, "Choose your mesh here");
		
		UI.begin_group();
		line("4. Select the material slot number that you assigned the material to on your mesh in step 1.");
		
		line("4.1 (optional) Select the UV source channel that you want to use. Useful if you have a secondary UV map just for spirals.");
		UI.end_group();
		
		UI.begin_group();
		line("5. You will see a wireframe image at the bottom of the window. Click on it and drag to determine the location of the center of the spiral.");
		line("From here, look around on that image to find the UV island of the part of your avatar you want to put the spiral on. Then click on it and drag until you see the spiral appear on your avatar. Adjust the position until the green dot is approximately where your avatar's pupils are.");
		UI.end_group();
		
		centered_image(img_picking_center, "Picking the center of the eye");
		
		UI.begin_group();
		line("6. If you have more than one eye, adjust the number of eyes you'll be working with and repeat the same process for the other eye UV center slots.");
		line("Some avatars may have eyes overlapping each other, so you may only need to set up one eye UV center to account for all of them.");
		UI.end_group();
		
		UI.begin_group();
		line("7. Adjust the 'Scale' of each eye such that the green dot is approximately the size of your avatar's pupil.");
		line("7.1. If the moving rings are squished or stretched, adjust the X & Y scale in different ways to unsquish and unstretch them.");
		UI.end_group();
		
		UI.begin_group();
		line("8. Adjust the rotation of each eye so that the purple line point up/down and the cyan line points left/right.");
		UI.end_group();
		
		UI.begin_group();
		line("You can use this image as a reference for what it should look like.");

		centered_image(img_proper_calibration, "A properly calibrated avatar");
		UI.end_group();
		
		UI.begin_group();
		line("If the size of the spiral changes at points in the eye, that might mean you have a UV unwrap that is incompatible. You're likely going to want to use another setup method or to make your own UV unwrap.");
		UI.end_group();
		
		line("If the rings are moving into the green spiral in a way that you think looks correct, then you're done!");
		line("Otherwise, try out some of the other setup methods.");
	}
	
	/// <summary>
	/// Many pages doc_link here: making_a_preset, specular_dots, weird_eye_shape, hypno_paws,
	/// generic_contact_meshes, symmetry and heterochromic_eyes. Each refers to this method by
	/// method group, so renaming it means updating every one of those calls and its sidebar entry.
	/// </summary>
	public void making_contact_meshes () {
		big_title("Making Contact Meshes");

		line("This will explain how to create your own contact meshes for your avatar.");
		space();
		
		UI.begin_group();
		line("This method will work with face tracking blendshapes!");
		line("This method has a good success rate with weird shapes and concave eyes!");
		UI.end_group();
		
		space();
		
		video_tutorial_button(VIDEO_CREATING_CUSTOM_CONTACTS);
		
		UI.begin_group();
		line("1. Open your avatar in Blender.");
		line("This may involve opening the blend file of your avatar or importing the FBX of your avatar.");
		UI.end_group();
		
		UI.begin_group();
		line("2. Click the part of your avatar that you'll want to make a contact mesh out of.");
		UI.end_group();
		
		UI.begin_group();
		line("3. Navigate to the material inspector and create a new material slot and a new material.");
		line("Optionally rename the new material.");
		UI.end_group();
		
		UI.begin_group();
		line("4. With the mesh selected, go into edit mode by pressing TAB. Unselect everything with ALT+A");
		UI.end_group();
		
		UI.begin_group();
		line("5. Press 3 to enter face select mode and start selecting the faces of the parts you want to make a contact mesh out of.");
		line("Press L while hovering over that part to select all the connected faces.");
		UI.end_group();
		
		UI.begin_group();
		line("6. Press SHIFT+D to duplicate the selected faces. Press S and slightly move your mouse to scale the duplicate shape.");
		line("A popup will open at the bottom left of the screen. Double click on it to take note of the scale XYZ to be able to copy paste it into other duplicates you might do.");
		UI.end_group();
		
		UI.begin_group();
		line("7. With the faces still selected, go to the material inspector and click on the new material and press assign.");
		UI.end_group();
		
		UI.begin_group();
		line("7.1. This is where you'd unwrap the duplicate mesh in whatever way you want, but you can skip this if you don't need to reunwrap it.");
		UI.end_group();
		
		UI.begin_group();
		line("8. Repeat steps 6-7 for all meshes that you want to make a contact out of.");
		UI.end_group();
		
		UI.begin_group();
		line("8.1. Optionally make a hide blendshape for the new faces you've created. I recommend looking up a blendshape tutorial for this.");
		UI.end_group();
		
		UI.begin_group();
		line("9. Backup your original FBX in Unity by right-clicking on it and pressing 'Export'. In case the Blender export fails, you'll have a backup unitypackage you can reimport into your project.");
		UI.end_group();
		
		UI.begin_group();
		line("10. Export the FBX from Blender by going to File -> Export -> FBX. Overwrite your existing FBX.");
		line("This is usually a point of failure. Every model has its own export settings.");
		line("I recommend these settings:");
		line("* Disable 'Add leaf bones' in the 'Armature' section.");
		line("* Enable 'Triangulate Faces' in Geometry");
		space();
		line("If your model breaks in Unity after export try the following:");
		line("* Set 'Apply Scalings' to various options, most commonly FBX All");
		
		UI.end_group();
		
		UI.begin_group();
		line("11. In Unity, go through the preset creation process on the newly created eye contact on your avatar.");
		UI.end_group();
		
		space();
		
		
		line("And that's it!");
	}
	
	/// <summary>
	/// A text-only page. dissolve_modulation describes a related setup that uses a dissolve
	/// modulator instead of animating opacity.
	/// </summary>
	public void showing_normal_eyes () {
		big_title("Showing Normal Eyes using Overlay Textures");

		UI.begin_group();
		line("By using the overlay texture feature, you can show your normal eye texture and animate it to fade in and out using the opacity slider.");
		space();
		line("Simply enable an overlay texture and put your normal eye texture into it.");
		line("From there, you can animate the opacity to fade the eye texture in and out.");
		
		UI.end_group();
	}
	
	/// <summary>
	/// Steps for adding a second UV map, laid out like making_contact_meshes, with numbered groups
	/// and a video button. squished_spirals links here. In two places it calls
	/// EditorGUILayout.Space directly, which does the same as the space() helper.
	/// </summary>
	public void secondary_uv_map () {
		big_title("Making a Compatible Secondary UV Map");

		line("This will walk you through making a secondary UV unwrap of a part of your avatar for use with the hypno shader.");
		space();
		
		video_tutorial_button(VIDEO_UV_UNWRAPPING);
		
		UI.begin_group();
		line("1. Open your avatar in Blender.");
		line("This may involve opening the blend file of your avatar or importing the FBX of your avatar.");
		UI.end_group();
		
		UI.begin_group();
		line("2. Click the part of your avatar that you'll want to reunwrap.");
		UI.end_group();
		
		UI.begin_group();
		line("3. Navigate to the 'Data' inspector, expand the 'UV Maps' dropdown and press the + button to add a new UV map.");
		line("Make sure the new UV map is selected!");
		UI.end_group();
		
		UI.begin_group();
		line("4. Go to the UV Editing tab and select your avatar again. Go into edit mode by pressing TAB. Unselect everything with ALT+A.");
		UI.end_group();
		
		UI.begin_group();
		line("5. Press 3 to enter face select mode and start selecting the faces of the parts you want to make a special UV unwrap of.");
		line("Press L while hovering over that part to select all the connected faces.");
		UI.end_group();
		
		
		UI.begin_group();
		line("6. Press U and select the type of unwrap you want.");
		line("The normal 'Unwrap' option will do the basic Blender UV unwrap.");
		line("'Project from View' will essentially take how you see the faces right now and squish them into the UV map. Useful for more complex shapes like paws.");
		EditorGUILayout.Space();
		line("You may need to add seams if you're using 'Unwrap'. Though at this point I recommend watching a video tutorial on UV unwrapping in blender to have more of an idea of what to do!");
		
		UI.end_group();
		
		UI.begin_group();
		line("7. On the left side UV view, select the UV islands (you can press L to select the whole island) and move them around by pressing G and moving your mouse so that they aren't overlapping.");
		line("You can also make them overlap, but make sure that their centers are on the same spot otherwise some of the spirals will be off center!");
		UI.end_group();

		UI.begin_group();
		line("8. Export the FBX from Blender by going to File -> Export -> FBX. Overwrite your existing FBX.");
		line("This is usually a point of failure. Every model has its own export settings.");
		line("I recommend these settings:");
		line("* Disable 'Add leaf bones' in the 'Armature' section.");
		line("* Disable 'Triangulate Faces' in Geometry");
		EditorGUILayout.Space();
		line("If your model breaks in Unity after export try the following:");
		line("* Set 'Apply Scalings' to various options, most commonly FBX All");
		UI.end_group();
		
		
		
		UI.begin_group();
		line("9. In Unity, go through the preset creation process on the newly created material slot.");

		UI.end_group();
		
		line("And that's it!");
	}
	
	/// <summary>
	/// One group holding the explanation and a link to the external support server for submitting
	/// presets.
	/// </summary>
	public void sharing_presets () {
		big_title("Sharing Custom Presets");
		
		UI.begin_group();
		line("If you've made your own custom preset that you would like to share with somebody else, you can use the copy/paste buttons on the 'Manual Positioning' tab!");
		space();
		
		line("Pressing the 'Copy to Clipboard' button will copy the preset, as text, into your clipboard. You can then share this text with anybody you want. They'd have to copy the text and then click the 'Paste from Clipboard' button to paste it into their own material.");
		space();
		
		link("If you'd have a preset that you want added to the hypno shader, share it on the <a>Discord</a>.", "https://discord.vendor.example");
		UI.end_group();
	}
	
	/// <summary>
	/// An introduction with a screenshot, followed by three titled workarounds. The last of them
	/// doc_links to both contact-mesh pages.
	/// </summary>
	public void specular_dots () {
		big_title("Eye Specular/Dots Interfering");
		
		UI.begin_group();
		line("With some eyes, you may find that there are 'dots' that also have the spirals applied to them.");
		line("To work around this you can try the following things:");
		
		
		UI.end_group();
		
		centered_image(img_specular_dots, "Specular dots causing issues");
		
		space();
		
		big_title("Finding another mateiral slot");
		UI.begin_group();
		line("There may be another mateiral slot that you can put the hypno material onto. Some avatars have a 'specular lens' that goes over the eyes, so try putting the material on that.");
		UI.end_group();
		
		space();
		
		big_title("Masking the dots out");
		
		UI.begin_group();
		line("Using the overlay texture, you can draw over the dots so that they're always white or any color your desire and the hypno effect doesn't show up on them.");
		space();
		
		line("You'd be doing this by creating a texture that is transparent for all the parts of the eye except for where the dots are, and then putting it into na overlay texture slot.");
		UI.end_group();
		
		space();
		
		big_title("Using contact meshes");
		
		UI.begin_group();
		line("You can instead use a mesh over the eyes that you put the hypno material onto.");
		doc_link("You can learn more about using generic contact meshes <a>here</a>.", generic_contact_meshes);
		doc_link("You can learn more about making your own contact meshes <a>here</a>.", making_contact_meshes);
		UI.end_group();
	}
	
	/// <summary>
	/// The screenshot sits inside the group, after two doc_links to the alternatives the text
	/// names.
	/// </summary>
	public void squished_spirals () {
		big_title("Spirals are Squished in Places");
		
		UI.begin_group();
		line("While you may be able to put the hypno shader on the eye material without any issues, the spiral may be squished, deformed or have places where it looks fine but other places where it's suddenly stretched.");
		line("This is caused by a UV mapping that isn't circular or smoothly continuous.");
		space();
		line("To fix this, you'll have to either make your own UV unwrap on another UV channel, or use the generic contact mesh method");
		space();
		doc_link("You can learn more about making your own UV unwrap <a>here</a>.", secondary_uv_map);
		doc_link("You can learn more about the generic contact mesh method <a>here</a>.", generic_contact_meshes);
		
		centered_image(img_discontinuous_uvs, "Discontinuous UVs on the Waggan");
		UI.end_group();
	}
	
	/// <summary>
	/// One group with text, a doc_link to making_contact_meshes and a screenshot inside the group.
	/// </summary>
	public void weird_eye_shape () {
		big_title("Weird/Concave Eye Shape");
		
		UI.begin_group();
		line("If your eye curves inward or has a little bit of a weird shape, then you're likely going to have to make your own custom contact meshes for your eye that don't include the weird shape!");
		space();
		line("The hypno shader doesn't work well with concave eyes unfortunately and we do not have any off the shelf contact meshes that you can use.");
		space();
		doc_link("Learn more about making your own custom contact mesh <a>here</a>.", making_contact_meshes);
		
		centered_image(img_concave_eyes, "Concave eyes causing issues");
		UI.end_group();
	}
	
	/// <summary>
	/// Text plus one external link, with no screenshot.
	/// </summary>
	public void rex_eye_problem () {
		big_title("Rexouioum Eye Issues");

		UI.begin_group();
		line("You may run into a problem with the Rex where the eye material swap animations work for you on your end, but others cannot see it.");
		space();
		line("This is an issue with the rex and we're not sure what exactly causes it.");
		line("To work around this, you can try to create a custom contact mesh for the rex and put the hypno material on it.");
		space();
		line("A community member has also created a contact mesh for you to use.");
		link("Join our <a>discord</a> and search for it in our questions and support forum after verifying your purchase.", "https://discord.vendor.example");
		
		UI.end_group();
	}
	
	/// <summary>
	/// Step 1 is itself a doc_link, so that numbered step is clickable and jumps to
	/// making_contact_meshes. Steps 2 and 3 are plain lines.
	/// </summary>
	public void hypno_paws () {
		big_title("Hypno Paws (or any other part)");
		
		UI.begin_group();
		line("The hypno shader isn't limited to just eyes. You can put it on anything from paws, clothes and trinkets.");
		UI.end_group();
		
		space();
		
		big_title("Paws");
		
		video_tutorial_button(VIDEO_HYPNO_PAWS);
		
		UI.begin_group();
		line("To put the hypno shader on your paws, you're very likely going to need to do the following steps:");
		
		doc_link("1. Create a custom shell around the paws (you can follow the custom contact mesh guide for it <a>here</a>)", making_contact_meshes);
		line("2. Unwrap the paw UVs by using the 'Project from View' feature in blender.");
		line("3. Set up an custom eye preset specifically to be used with the paw material. You can find out more about custom presets here.");
		
		UI.end_group();
		
		centered_image(img_correct_paw_unwrap, "A proper paw UV unwrap");
	}
	
	/// <summary>
	/// Steps for fitting the included contact meshes. making_a_preset, specular_dots,
	/// squished_spirals, symmetry and heterochromic_eyes all doc_link here. This page in turn links
	/// to making_contact_meshes for eyes driven by blendshapes.
	/// </summary>
	public void generic_contact_meshes () {
		big_title("Using Generic Contact Meshes");

		line("This will explain how to put the included generic contact meshes onto your avatar.");
		
		line("Beware: this method will not properly work with face tracking blendshapes, only bone eye look.");
		doc_link("If you need eye tracking blendshapes to work, you'll have to make your own contacts by following this tutorial <a>here</a>.", making_contact_meshes);
		
		space();
		
		video_tutorial_button(VIDEO_GENERIC_CONTACT_SETUP);
		
		UI.begin_group();
		line("1. Find your avatar's armature in the Hierarchy window and expand it until your find the left and right eye bones.");
		UI.end_group();
		
		UI.begin_group();
		line("2. Navigate to 'ObdaRel/Hypno Eyes 3 Contacts Meshes' in the Project window and choose a contact mesh you want to use.");
		line("Half sphere is half of a sphere and will save you some polygons.");
		line("Almost full sphere will cover more of the eye but will take up more polygons.");
		UI.end_group();
		
		UI.begin_group();
		line("3. Drag that mesh onto any eye bone of your avatar.");
		UI.end_group();
		
		UI.begin_group();
		line("4. Assign this compatibility material to the contact mesh you just dragged in.");
		UI.end_group();
		
		UI.begin_group();
		line("5. Set the UV preset of this material to the 'Centered' one.");
		UI.end_group();
		
		UI.begin_group();
		line("6. At the top of your Unity editor, click the Center/Pivot icon until it says 'Pivot'");
		UI.end_group();
		
		UI.begin_group();
		line("7. Adjust the transform of the contact mesh object.");
		line("7.1. First scale it down so that its approximately the same size as the eye.");
		line("7.2. Next rotate it so that the black dot in the center lines up with the pupil, the 'right' and 'up' text and arrows point in their respective directions.");
		line("I recommend avoiding moving the contact mesh as it may cause issues with blendshapes and eye look.");
		UI.end_group();
		
		UI.begin_group();
		line("8. Test the positioning and adjust the contact rotation and scaling so there's no clipping.");
		line("8.1. Move the eye bone around and see if the contact mesh clips through at any points.");
		line("8.2. Adjust some eye blink and eye related blendshapes on your avatar's body and see if there's any clipping.");
		space();
		line("Make sure you undo the bone rotation before you make any changes to the position of your contact!");
		UI.end_group();
		
		UI.begin_group();
		line("9. Repeat the process for the other eyes.");
		line("To skip some steps:");
		line("9.1: Right-click on the transform of the contact, press copy component.");
		line("9.2: Duplicate the contact mesh, drag it onto the other eye.");
		line("9.3: Right-click on the transform of the duplicate, press paste component values.");
		line("9.4: Adjust rotation of the duplicate so that it looks symmetrical.");
		UI.end_group();
	}
	
	/// <summary>
	/// The sidebar shows this page as 'Fine grain control of spiral color', and symmetry also links
	/// here. It has an introduction and two titled sections, each with its own screenshot inside
	/// its group.
	/// </summary>
	public void decal_overlay_multiply () {
		big_title("Decal/Overlay Multiply");

		UI.begin_group();
		line("You can use the decal or multiply textures in tandem with a grayscale spiral to have fine grain control over the color of the spiral.");
		line("This requires you to have grayscale spiral (so just blacks, whites, grays) which will essentially act as a mask.");
		line("The overlay/decal texture will be the thing colorizing the spiral by using the multiply blend mode.");
		line("That blend mode will make it so that the spiral grayscale masks out the colors of the decal/overlay texture, thus giving you paintable control of the spiral color.");
		UI.end_group();
		
		space();
		
		big_title("Decal Texture");
		UI.begin_group();
		line("With a decal texture, you'd be able to control both eyes at the same time with one smaller texture that just acts as a decal.");
		space();
		line("All you need to do is set up a spiral so that it's only gray, black and white values. Darker values will remove the color from the spiral.");
		line("You then need to paint the color decal texture somehow. This will be how the spiral gains its color.");
		line("You put that decal texture into one of the decal slots, set the blend mode to multiply and adjust the decal settings.");
		space();
		centered_image(img_color_decal, "Color decal setup");
		UI.end_group();
		
		space();
		
		big_title("Overlay Texture");
		UI.begin_group();
		line("With an overlay texture, you'd be able to control the colors of the eyes individually as the texture would be applied over the whole UV space, not just at the centers.");
		space();
		line("All you need to do is set up a spiral so that it's only gray, black and white values. Darker values will remove the color from the spiral.");
		line("You then need to paint the color overlay texture somehow. This will be how the spiral gains its color. You can do this in substance or in any painting program. Just beware that you need to paint this using the UV channel that you will be sampling the overlay texture with!");
		space();
		line("You put that overlay texture into one of the overlay slots, set the blend mode to multiply and adjust the overlay settings.");
		
		space();
		
		centered_image(img_color_overlay, "Color overlay setup");
		UI.end_group();
	}
	
	/// <summary>
	/// Three titled methods. The first gives numbered steps and a screenshot, and the last two only
	/// summarise and link to the pages with the full steps.
	/// </summary>
	public void symmetry () {
		big_title("Creating Symmetry");
		
		line("There are a few ways to make the spirals symmetric (or asymmetric!)");
		line("* Adjusting the eye configuration (for 2+ eye configurations)");
		line("* Using contact meshes");
		line("* Decal/Overlay multiply");
		
		space();
		
		big_title("Adjusting The Eye Configuration");

		UI.begin_group();
		line("This will set up a single material that will be applied to the eyes that will create the symmetry by mirroring one or more of the eyes.");
		line("This will only work if you have more than one eye island set up! If you only have 1 eye, you'll have to use another method.");
		UI.end_group();
		
		UI.begin_group();
		line("1. In the 'Quick Setup' tab on the material, find the Manual Positioning tab and expand it.");
		UI.end_group();
		
		UI.begin_group();
		line("2. Choose one of the eyes and make the X number negative.");
		line("So if the X scale was 20, set it to -20.");
		UI.end_group();
		
		UI.begin_group();
		line("If you have more than 2 eyes set up, repeat these steps for the remaining eyes.");
		UI.end_group();
		

		
		line("As an example, take a look at the 'Symmetry using Eye Scale' material.");
		
		centered_image(img_symmetry_using_scale, "Symmetry using eye scale");
		
		space();
		
		big_title("Contact Meshes");
		
		UI.begin_group();
		line("This involves setting up contact meshes on your avatar and applying different materials on each of the contact meshes.");
		doc_link("You can follow the documentation about generic contact meshes <a>here</a>.", generic_contact_meshes);
		doc_link("You can follow the documentation about custom contact meshes <a>here</a>.", making_contact_meshes);
		space();
		line("Once the contacts are set up, make a duplicate of your material. Use the 'center' UV presets for both materials but invert the X scale of an eye of one of the materials. That'll create the symmetry.");
		UI.end_group();
		
		space();
		
		big_title("Decal/Overlay Texture Multiply");
		UI.begin_group();
		line("This involves using spirals that are grayscale and an decal or overlay texture that controls the color, set to multiply.");
		doc_link("For more information on this method, take a look at fine grain control of the spiral texture documentation <a>here</a>", decal_overlay_multiply);
		UI.end_group();
	}
	
	/// <summary>
	/// Follows the same layout as symmetry: a contact-mesh section that links to both contact
	/// pages, then a single-material section with numbered steps and screenshots.
	/// </summary>
	public void heterochromic_eyes () {
		big_title("Heterochromic Eyes");
		
		line("There are a few ways to set up heterochromic eyes:");
		line("* Use contact meshes and apply different materials to each contact mesh.");
		line("* Single material: Split up the individual eyes on the avatar preset into their own UV centers using advanced UV centers mode and have spirals for each one.");
		
		space();
		
		big_title("Contact Meshes");

		UI.begin_group();
		line("This involves setting up contact meshes on your avatar and applying different materials on each of the contact meshes.");
		doc_link("You can follow the documentation about generic contact meshes <a>here</a>.", generic_contact_meshes);
		doc_link("You can follow the documentation about custom contact meshes <a>here</a>.", making_contact_meshes);
		space();
		line("Once the contact meshes are set up, apply whichever materials you want to the contacts to create the heterochromia effect.");
		UI.end_group();
		
		space();
		
		big_title("Single Material Setup");

		UI.begin_group();
		line("This will set up a single material that will be applied to the eyes that will create 2 different spirals for each eye. It'll only work for simple enough spirals.");
		line("This will only work if you have more than one eye island set up! If you only have 1 eye, you'll have to use another method.");
		UI.end_group();
		
		
		UI.begin_group();
		line("1. In the 'Quick Setup' tab on the material, enable 'UV Center Advanced Mode'.");
		line("This will let you choose which UV center each element of the hypno shader will use.");
		UI.end_group();
		
		centered_image(img_advanced_uv_mode, "Advanced UV Center Advanced Mode checkbox");
		
		UI.begin_group();
		line("2. Enable one of the spirals you want to use and find the 'Position' configuration.");
		line("Set the config to config 1 and in the manual positioning tab, set the eye count to 1.");
		line("This spiral will now be the spiral for the first eye.");
		UI.end_group();
		
		UI.begin_group();
		line("3. Enable the second spirals you want to use and find the 'Position' configuration.");
		line("Copy the preset to clipboard.");
		line("Set the config to config 2 and in the manual positioning tab and paste the preset you copied earlier.");
		line("Copy over the values of the second eye into the first eye slot.");
		line("Set the eye count to 1.");
		line("This spiral will now be the spiral for the second eye.");
		UI.end_group();
		
		// The two config screenshots are drawn back to back outside any group.
		centered_image(img_heterochromia_config1, "Config 1");
		centered_image(img_heterochromia_config2, "Config 2");
		
		line("As an example, take a look at the 'Asymmetric Left Right' material.");
		
		UI.begin_group();
		line("If you have more than 2 eyes set up, repeat these steps for the remaining eyes.");
		UI.end_group();
	}
	
	/// <summary>
	/// Steps for fading spirals in by distance, preceded by a doc_link to what_is_modulation. Each
	/// numbered step sits in its own group.
	/// </summary>
	public void only_showing_spirals_up_close () {
		big_title("Only Showing Spirals up Close");
		
		line("You can configure the hypno eyes materials to only show the spirals if the viewer gets close enough.");
		line("This can be done using the 'Distance' modulator.");
		doc_link("If you don't know what modulators do, you can read up on them <a>here</a>.", what_is_modulation);

	
		space();
		
		
		UI.begin_group();
		line("1. Enable an overlay texture on the hypno material and drag in your normal eye texture into it.");
		UI.end_group();
		
		UI.begin_group();
		line("2. Click the modulator icon on the opacity of the overlay and set it to 'Distance'.");
		UI.end_group();
		
		UI.begin_group();
		line("3. Set the opacity modulator start value to 0 end the end value to 1.");
		UI.end_group();
		
		UI.begin_group();
		line("4. Adjust the start and end distance on the distance modulator. The start distance is the distance at which the spirals will start to appear and the end distance is the distance at which the spiral will be fully visible.");
		UI.end_group();
		
		line("As an example, take a look at the 'Show Spiral Up Close' material.");
	}
	
	
	/// <summary>
	/// Prefab install steps: an external link, a video button, then numbered groups.
	/// focus_vrcfury_prefab below follows the same pattern for the focus prefab.
	/// </summary>
	public void screenspace_mask_prefab_setup () {
		big_title("Mask Prefab Setup");
		
		line("This will guide you through installing the screenspace mask prefab on your avatar.");
		
		link("VRCFury is required for this. Get it <a>here</a>.", "https://vrcfury.com/");
		
		space();
		
		video_tutorial_button(VIDEO_SCREENSPACE_MASK_PREFAB);
		
		UI.begin_group();
		line("1. Navigate to the ObdaRel/Hypno Eyes 3 Screenspace DLC/Prefab folder.");
		line("Choose one of the prefabs that you want to use.");
		line("The 'Multiple Hypno Materials' variant has a material switch radial that you can use to switch between various materials. You can add your own to it as well.");
		line("The 'Single Material' variant will only have one material. You'll save on 8 bits of parameter space.");
		UI.end_group();
		
		UI.begin_group();
		line("2. Drag the prefab onto your avatar.");
		UI.end_group();
		
		UI.begin_group();
		line("3. Attach the prefab to one of your bones. You can do this by expanding the armature hierarchy of your avatar, finding a bone that you want to attach the focus to and dragging the focus onto it.");
		UI.end_group();
		
		UI.begin_group();
		line("If you are putting more than one screenspace prefab on your avatar, unpack the prefab and change 'Menu path' of each prefab to be a unique menu path!");
		UI.end_group();
		
		line("That's it!");
	}
	
	/// <summary>
	/// Two titled sections of numbered steps, each step in its own group, with three screenshots
	/// showing the buttons the text names.
	/// </summary>
	public void screenspace_adding_materials () {
		big_title("Adding/Removing Materials on the Mask Prefab");
		
		line("This will show you how to add/remove materials from the 'Multiple Hypno Materials' prefab.");

		space();
		
		big_title("Adding a Material");

		UI.begin_group();
		line("1. Unpack the mask prefab on your avatar.");
		UI.end_group();
		
		UI.begin_group();
		line("2. Find the 'Toggle' VRCFury component on the prefab.");
		UI.end_group();
		
		UI.begin_group();
		line("3. Scroll down to the bottom of that toggle and click the middle '+' icon (there's like 3 of them).");
		line("You know you've pressed the right one when it adds another page, such as 'Page #48'");
		UI.end_group();
		
		centered_image(img_add_ss_mat, "Click this icon!");
		
		UI.begin_group();
		line("4. Click the 'Add Action' button on the new page and select 'Material Swap'");
		UI.end_group();
		
		UI.begin_group();
		line("5. Set the 'Renderer' to the 'Screenspace Volume' object on the prefab.");
		UI.end_group();
		
		UI.begin_group();
		line("6. Set the 'Material' to the material you want to add to the list of materials to swap.");
		UI.end_group();
		
		centered_image(img_ss_proper_mat, "A properly added material");
		
		space();
		
		big_title("Adding a Material");
		UI.begin_group();
		line("1. Find the 'Page' that corresponds with the material you want to remove.");
		UI.end_group();
		
		UI.begin_group();
		line("2. Click the '-' on that 'Page'");
		UI.end_group();
		
		centered_image(img_remove_ss_mat, "The remove button");
	}
	
	/// <summary>
	/// Same structure as screenspace_mask_prefab_setup: an external link, a video button, then
	/// numbered groups ending with a note about unique menu paths.
	/// </summary>
	public void focus_vrcfury_prefab () {
		big_title("Focus Prefab Setup");
		
		line("This will guide you through installing the focus prefab on your avatar.");
		
		link("VRCFury is required for this. Get it <a>here</a>.", "https://vrcfury.com/");
		
		space();

		video_tutorial_button(VIDEO_FOCUS_PREFAB);
		
		UI.begin_group();
		line("1. Navigate to the ObdaRel/Hypno Eyes 3 Focus DLC/Prefab folder.");
		line("Choose one of the prefabs that you want to use.");
		line("The 'visible to everyone and you' variant will make the prefab be visible to everyone and you.");
		line("The 'visible to everyone BUT you' variant will make the prefab be visible to everyone except you. So you won't see it but others wil.");
		UI.end_group();
		
		UI.begin_group();
		line("2. Drag the prefab onto your avatar.");
		UI.end_group();
		
		UI.begin_group();
		line("3. Attach the prefab to one of your bones. You can do this by expanding the armature hierarchy of your avatar, finding a bone that you want to attach the focus to and dragging the focus onto it.");
		UI.end_group();
		
		UI.begin_group();
		line("4. Adjust the position of the focus prefab.");
		UI.end_group();
		
		UI.begin_group();
		line("If you are putting more than one focus prefab on your avatar, unpack the prefab and change 'Menu path' of each prefab to be a unique menu path!");
		UI.end_group();
		
		line("That's it!");
	}
	
	/// <summary>
	/// A short page with one video button and two groups of setup text.
	/// </summary>
	public void screenspace_basics () {
		big_title("Screenspace DLC");
		
		line("The screenspace DLC shader is designed to cover the screen of the observer.");

		space();

		video_tutorial_button(VIDEO_SCREENSPACE_SIMPLE_SETUP);
		
		
		UI.begin_group();
		line("To use it, you'll have to make a screenspace material. You can do so by taking an existing hypno material and setting the variant option to 'Screenspace'");
		line("Afterward, you can add a basic 3D cube object onto your avatar and put the screenspace material on that and that's it!");
		UI.end_group();
		
		UI.begin_group();
		line("After the material has been set up, I recommend looking through the screenspace settings. Specifically the fade in distances so that only people up close will be able to see the screenspace spirals.");
		UI.end_group();
	}
	
	/// <summary>
	/// One group holding a single external link.
	/// </summary>
	public void terms_of_use () {
		big_title("Terms of Use");
		
		UI.begin_group();
		line("To view the terms of use, visit our website:");
		
		link("* <a>Hypno Shader TOU</a>", "https://vendor.example/hypno/tos.html");
		UI.end_group();
	}
	
	/// <summary>
	/// Two groups of text with no links or images.
	/// </summary>
	public void focus_basics () {
		big_title("Focus DLC");
		line("The focus DLC shader is designed to always look at the observer.");
		
		space();
		
		UI.begin_group();
		line("To use it, grab any hypno material and set the variant dropdown to the 'Focus' option.");
		line("Then find the 'Focus Mesh' object in the ObdaRel/Hypno Eyes 3 Focus DLC folder, place it somewhere in your scene or your avatar.");
		line("Apply the material onto the focus and that's it!");
		line("You can now put the focus anywhere on your avatar and do whatever you want with it like make toggles and attach it to bones and such!");
		UI.end_group();

		UI.begin_group();
		line("After you have focuses set up on your avatar, I recommend adjusting some of the focus settings on the material.");
		line("Settings such as the minimum, maximum length and the fade in distance are definitely worth tweaking.");
		UI.end_group();
	}
	
	/// <summary>
	/// The screenshot is drawn after the group closes.
	/// </summary>
	public void goo_shader_compatibility () {
		big_title("Goo Shader Compatibility");
		UI.begin_group();
		
		link("All the hypno shaders are compatible with the <a>goo shader</a>", "https://goo.vendor.example");
		space();
		line("To enable compatibility with touch reactivity, you can check the 'Touch Reactivity Compatibility' checkbox in the 'Rendering & Advanced' tab of the materials you're using");
		UI.end_group();
		
		centered_image(img_goo);
	}
	
	/// <summary>
	/// Every URL constant declared above appears here exactly once. The sixteen video links come
	/// first, followed after one space by the playlist. getting_started links here.
	/// </summary>
	public void tutorial_videos () {
		big_title("Tutorial Videos");
		
		UI.begin_group();
		link("* <a>Compatibility Tester</a>", VIDEO_COMPATIBILITY_TESTER);
		link("* <a>Quick Setup</a>", VIDEO_QUICK_SETUP);
		link("* <a>Focus DLC Quick Setup</a>", VIDEO_FOCUS_QUICK_SETUP);
		link("* <a>Screenspace DLC Quick Setup</a>", VIDEO_SCREENSPACE_QUICK_SETUP);

		link("* <a>Creating Avatar Presets</a>", VIDEO_CREATING_AVATAR_PRESETS);
		link("* <a>Creating Custom Contacts</a>", VIDEO_CREATING_CUSTOM_CONTACTS);
		link("* <a>Generic Contact Setup</a>", VIDEO_GENERIC_CONTACT_SETUP);
		link("* <a>UV Unwrapping</a>", VIDEO_UV_UNWRAPPING);
		
		link("* <a>Hypno Paws Setup</a>", VIDEO_HYPNO_PAWS);
		link("* <a>Stencil Effect Guide</a>", VIDEO_STENCIL_EFFECT);
		
		link("* <a>Focus Prefab Setup</a>", VIDEO_FOCUS_PREFAB);
		
		link("* <a>Screenspace Mask Prefab Setup</a>", VIDEO_SCREENSPACE_MASK_PREFAB);
		link("* <a>Screenspace Simple Setup</a>", VIDEO_SCREENSPACE_SIMPLE_SETUP);
		link("* <a>Isolation Blackout Prefab Setup</a>", VIDEO_ISOLATION_PREFAB_SETUP);
		
		link("* <a>Dissolve Special FX Setup</a>", VIDEO_DISSOLVE_SPECIAL_FX_SETUP);
		link("* <a>Eye Overlay Dissolve Setup</a>", VIDEO_EYE_OVERLAY_DISSOLVE_SETUP);
		
		space();
		
		link("* <a>Playlist of all tutorials</a>", TUTORIAL_PLAYLIST);
		UI.end_group();
	}

	/// <summary>
	/// A subset of tutorial_videos limited to the focus-related videos. Because both lists use the
	/// same constants, changing a URL changes it in both places.
	/// </summary>
	public void focus_tutorials () {
		big_title("Focus DLC Tutorial Videos");

		UI.begin_group();
		link("* <a>Focus DLC Quick Setup</a>", VIDEO_FOCUS_QUICK_SETUP);
		link("* <a>Stencil Effect Guide</a>", VIDEO_STENCIL_EFFECT);
		link("* <a>Focus Prefab Setup</a>", VIDEO_FOCUS_PREFAB);
		UI.end_group();
	}

	/// <summary>
	/// A subset of tutorial_videos limited to the screenspace-related videos, drawing on the same
	/// constants.
	/// </summary>
	public void screenspace_tutorials () {
		big_title("Screenspace DLC Tutorial Videos");

		UI.begin_group();
		link("* <a>Screenspace DLC Quick Setup</a>", VIDEO_SCREENSPACE_QUICK_SETUP);
		link("* <a>Stencil Effect Guide</a>", VIDEO_STENCIL_EFFECT);
		link("* <a>Screenspace Mask Prefab Setup</a>", VIDEO_SCREENSPACE_MASK_PREFAB);
		link("* <a>Screenspace Simple Setup</a>", VIDEO_SCREENSPACE_SIMPLE_SETUP);
		link("* <a>Isolation Blackout Prefab Setup</a>", VIDEO_ISOLATION_PREFAB_SETUP);
		UI.end_group();
	}
	
	/// <summary>
	/// One group of three external links.
	/// </summary>
	public void links_and_resources () {
		big_title("Link & Resources");
		
		UI.begin_group();
		link("* <a>Website</a>", "https://vendor.example");
		link("* <a>Discord</a>", "https://discord.vendor.example");
		link("* <a>Twitter</a>", "https://twitter.vendor.example");
		UI.end_group();
	}

	/// <summary>
	/// Each tip page from here on is one group holding a short explanation and one screenshot.
	/// </summary>
	public void right_click_textures () {
		big_title("Right Click textures for useful options");

		UI.begin_group();
		line("You can right-click on a texture property to change various things about the texture such as compression and resolution!");
		
		centered_image(img_right_click_textures);
		UI.end_group();
	}
	
	public void copy_paste_reset () {
		big_title("Copy/Paste/Reset properties");
		
		UI.begin_group();
		line("You can right-click on a property or a foldout header to see options to copy, paste and reset them.");
		line("You can copy values over across different materials as well!");
		
		centered_image(img_copy_paste_reset);
		UI.end_group();
	}
	
	public void property_name () {
		big_title("Getting the name of a property");
		
		UI.begin_group();
		line("You can right-click on a property to be able to copy the name of the property into your clipboard.");
		line("This can be very useful for VRCFury, which works off of property names for material animations.");
		
		centered_image(img_copy_property_name);

		UI.end_group();
	}
	
	public void bulk_unlock () {
		big_title("Lock & Unlock materials in bulk");
		
		
		UI.begin_group();
		line("In the project view, you can select a whole bunch of hypno 3 material (including DLC ones), right click, VF Hypno 3, and select if you want to lock ur unlock them all in bulk.");
		
		centered_image(img_bulk_lock_unlock);

		UI.end_group();
	}
	
	public void multiedit () {
		big_title("Edit many materials at once");
		
		UI.begin_group();
		line("By selecting multiple hypno 3 materials, you can edit them all at once.");
		line("Though this only applies to unlocked materials! Locked materials do not have multi-editing capabilities like this.");
		line("It's also not possible to mix DLC and normal materials while multi-editing unfortunately.");
		
		centered_image(img_multiedit);

		UI.end_group();
	}
	
	public void editor_animated_materials () {
		big_title("Hypno animation not playing in editor/stuttering");
		
		UI.begin_group();
		line("This usually happens due to always refresh (animated materials) being turned off in the scene view window");
		
		line("To fix this, follow these steps:");

		// The steps and screenshot depend on the running editor version, because the scene-view
		// toggle is labeled differently in each.
		if (UI.IS_UNITY_2022) {
			// indent() and unindent() wrap only the bullet lines in each branch, so the indent
			// level is back at its starting value before the screenshot and the closing line.
			indent();
			line("* Find a an icon that looks like 'layers with a plus' at the top of your scene view.");
			line("* Make sure it's blue (so click it if it's not!)");
			line("* Click the dropdown arrow next to it.");
			line("* Make sure 'Always Refresh' is ticked.");
			unindent();
			centered_image(img_animated_materials_2022);
		} else {
			indent();
			line("* Find a an icon that looks like 'layers with a plus' at the top of your scene view.");
			line("* Make sure it's enabled (should be a lighter gray, so click it if it's not!)");
			line("* Click the dropdown arrow next to it.");
			line("* Make sure 'Animated Materials' is ticked.");
			unindent();
			centered_image(img_animated_materials_2019);
		}
		line("Now your materials should be moving properly, albeit at a fixed framerate.");

		UI.end_group();
	}
	
	/// <summary>
	/// OnGUI runs once per IMGUI event, and the order of its steps matters. The styles must exist
	/// before the sidebar draws with them, the license gate returns before any area is opened, and
	/// doc_rect must be stored before the page is invoked. Each BeginArea and BeginScrollView is
	/// closed in reverse order within the same pass.
	/// </summary>
	public void OnGUI () {
		// Styles are built on the first OnGUI call rather than in a static constructor, because
		// GUIStyle lookups by name need the editor GUI skin to be available.
		init_ui();
		
		// When the license check fails, the window draws nothing at all, so no topic or sidebar is
		// shown.
		if (!Base_License.can_use_ui()) {
			// This return happens before any area or scroll view is begun, so nothing is left
			// open.
			return;
		}
		
		// A fresh context is created lazily because ctx can be null both on the first open and
		// after a reload.
		if (ctx == null) {
			ctx = new Editor_Context();
			ctx.can_edit = true;
		}
		
		// The sidebar uses a zero offset, and the variable is reassigned to 10 px before the
		// content rect is built, so the two panes use different insets. For a 900×1000 window the
		// sidebar rect is (0, 0, 270, 1000).
		RectOffset padding = new RectOffset(0, 0, 0, 0);
		
		// The sidebar is the left 30% of the window, with zero padding. For example, a 900 px wide
		// window gives a 270 px wide sidebar, which is then followed by the 1 px divider.
		var sidebar_rect = new Rect(
			padding.right+0f,
			padding.top+0f,
			position.width *0.3f - (padding.right + padding.left),
			position.height -               (padding.top + padding.bottom)
		);
		
		// BeginArea gives the sidebar its own layout origin at the rect's corner. It is closed by
		// EndArea after the scroll view ends.
		GUILayout.BeginArea(sidebar_rect);
			side_scroll = GUILayout.BeginScrollView(side_scroll);
		{
			// Event.current is read once here, so the local function below works on the event this
			// pass is handling.
			Event ev = Event.current;
			
			// This is a local function, so it can capture ev and the window. A null topic_fx draws
			// a bold, unclickable group header. Any other value is a selectable entry that is
			// compared by delegate equality against active_topic.
			void topic (string label, Action topic_fx) {
				var rect = UI.get_line_rect(18);
				var label_rect = rect;
				// Each indent level shifts the label 15 px right and shrinks it by the same
				// amount, so the right edge stays fixed. The highlight rect itself spans the full
				// width.
				label_rect.x += EditorGUI.indentLevel * 15;
				// The 2 px downward nudge applies only to the label, so the text sits slightly
				// lower inside its highlight row.
				label_rect.y += 2;
				label_rect.width -= EditorGUI.indentLevel * 15;
				if (topic_fx == null) {
					// Styles are drawn only during Repaint. Drawing them on layout or input events
					// would do wasted work on passes that produce no pixels.
					if (ev.type == EventType.Repaint) {
						bold_line_style.Draw(label_rect, label, false, false, false, false);
					}
					// Returning here also skips the link cursor, the hover repaint and the click
					// test. Headers therefore keep the normal pointer and never become the active
					// topic.
					return;
				}
				// AddCursorRect shows the pointing-hand cursor over the full row, the same area
				// that accepts clicks.
				EditorGUIUtility.AddCursorRect(rect, MouseCursor.Link);
				// Inside the scroll view, IMGUI reports the mouse position in the same local
				// coordinates as rect, so this test stays correct after the sidebar is scrolled.
				bool hovering = rect.Contains(ev.mousePosition);
				// Repainting while the cursor is over an entry keeps the hover highlight following
				// the mouse. Without it the highlight would lag until some other event caused a
				// redraw.
				if (hovering) Repaint();
				if (ev.type == EventType.Repaint) {
					// Delegates made from the same instance method compare equal, so a fresh
					// method group built on each OnGUI pass still matches the stored active_topic.
					bool selected = active_topic == topic_fx;
					// The draw order builds up the row: the selected background first, then the
					// hover highlight on top of it, then the label last so the text is never
					// covered. Passing selected as line_style's on and keyboard-focus flags gives
					// the active entry the style's selected text colors.
					if (selected) selection_style.Draw(rect, false, false, true, selected);
					if (hovering) selection_style.Draw(rect, true, false, true, selected);
					line_style.Draw(label_rect, label, false, false, selected, selected);
				}
				// Only a left click (button 0) on MouseDown changes the topic. The event is not
				// consumed, so other controls under the cursor still see it.
				if (ev.type == EventType.MouseDown && hovering && ev.button == 0) {
					active_topic = topic_fx;
					Repaint();
				}
			}
			
			EditorGUILayout.Space();
			EditorGUILayout.LabelField("Topics", UI.bold_label);
			
			// Adding a page takes a parameterless method and one topic() call here, and that call
			// is the only link between the label and the method. If two entries passed the same
			// method, both rows would highlight together, because selection compares delegates.
			topic("Getting Started", getting_started);
			
			EditorGUILayout.Space();
			
			topic("Additional Content (DLC)", null);
			// Each header row is drawn at the outer level. The indentLevel++ after it indents only
			// the entries below, and the matching decrement comes before the next header.
			EditorGUI.indentLevel++;
				topic("Preset Pack", dlc_preset_pack);
				topic("Screenspace Variant", dlc_screenspace);
				topic("Focus Variant", dlc_focus);
			EditorGUILayout.Space();
			
			EditorGUI.indentLevel--;
			topic("Documentation", null);
			EditorGUI.indentLevel++;
				topic("Tutorial Videos", tutorial_videos);
				topic("Shader Property Documentation", property_documentation);
				topic("Links & Resources", links_and_resources);
				topic("Terms of Use", terms_of_use);
			EditorGUILayout.Space();
			
			EditorGUI.indentLevel--;
			topic("Setup Methods", null);
			EditorGUI.indentLevel++;
				topic("Using an Avatar Preset", presets);
				topic("Screenspace/Focus DLC", screenspace_and_focus_dlc);
				topic("Making a Preset", making_a_preset);
				topic("Using Generic Contact Meshes", generic_contact_meshes);
				topic("Making your own Contact Meshes", making_contact_meshes);
				topic("More than 2 eyes", more_than_2_eyes);
				topic("Preset Calibration", preset_calibration);
			EditorGUI.indentLevel--;
			EditorGUILayout.Space();

			topic("Avatar Related", null);
			EditorGUI.indentLevel++;
				topic("Making a compatible secondary UV map", secondary_uv_map);
				topic("Sharing Custom Presets", sharing_presets);
			EditorGUI.indentLevel--;
			EditorGUILayout.Space();
			
			topic("Potential Issues", null);
			EditorGUI.indentLevel++;
				topic("Eye Specular/Dots Interfering", specular_dots);
				topic("Spirals are squished in places", squished_spirals);
				topic("Weird Eye Shape", weird_eye_shape);
				topic("Rexouium: others dont see my hypno eyes",rex_eye_problem);
				topic("Goo Shader Compatibility", goo_shader_compatibility);
				topic("Hypno animation not playing in editor/stuttering", editor_animated_materials);
			EditorGUI.indentLevel--;
			EditorGUILayout.Space();
			

			topic("Use Cases", null);
			EditorGUI.indentLevel++;
				topic("Creating Symmetry", symmetry);
				topic("Only Showing Spirals up close", only_showing_spirals_up_close);
				topic("Heterochromic Eyes", heterochromic_eyes);
				topic("Hypno Paws (or any other part)", hypno_paws);
				topic("Showing Normal Eyes using Overlay Textures", showing_normal_eyes);
				topic("Fine grain control of spiral color", decal_overlay_multiply);
			EditorGUI.indentLevel--;
			EditorGUILayout.Space();
			
			topic("Tips & Useful Things", null);
			EditorGUI.indentLevel++;
				topic("Right-Click textures for useful options", right_click_textures);
				topic("Copy/Paste and reset properties", copy_paste_reset);
				topic("Getting the name of a property", property_name);
				topic("Lock & Unlock materials in bulk", bulk_unlock);
				topic("Edit many materials at once", multiedit);
			EditorGUI.indentLevel--;
			EditorGUILayout.Space();
			
			topic("Technical", null);
			EditorGUI.indentLevel++;
				topic("Blending Order", blending_order);
				topic("Locking", locking);
				topic("Animated Properties", animated_properties);
			EditorGUI.indentLevel--;
			EditorGUILayout.Space();
			
			topic("Modulation", null);
			EditorGUI.indentLevel++;
				topic("What is Modulation", what_is_modulation);
				topic("Modulating Rotation Parameters", modulating_rotation_params);
				topic("Using spirals as modulators", spirals_as_modulators);
				topic("Dissolve Modulation", dissolve_modulation);
			EditorGUI.indentLevel--;
			EditorGUILayout.Space();
			
			topic("Stencils", null);
			EditorGUI.indentLevel++;
				topic("What are stencils", stencil_intro);
				topic("Avatar covered by hypno", stencil_avatar_covered);
				topic("Avatar in Front of Hypno", stencil_avatar_in_front);
			EditorGUI.indentLevel--;
			EditorGUILayout.Space();
			
			// 'Basics' and 'Tutorials' also appear in the Screenspace group but pass different
			// methods, so only the row belonging to the open page is highlighted.
			topic("Focus DLC", null);
			EditorGUI.indentLevel++;
				topic("Basics", focus_basics);
				topic("Tutorials", focus_tutorials);
				topic("Converting hypno mats to focus", hypno_to_focus);
				topic("Prefab Setup", focus_vrcfury_prefab);
			EditorGUI.indentLevel--;
			EditorGUILayout.Space();
			
			topic("Screenspace DLC", null);
			EditorGUI.indentLevel++;
				topic("Basics", screenspace_basics);
				topic("Tutorials", screenspace_tutorials);
				topic("Converting hypno mats to screenspace", hypno_to_screenspace);
				topic("Mask Prefab Setup", screenspace_mask_prefab_setup);
				topic("Adding/Removing Materials on the Mask Prefab", screenspace_adding_materials);
		}
		// This decrement closes the indent opened for the last sidebar group (Screenspace DLC). It
		// sits outside the block so that every indentLevel++ in the sidebar is matched before the
		// content pane draws.
		EditorGUI.indentLevel--;
		// This space is still inside the scroll view, so the list ends with a gap instead of
		// running flush to the bottom of the pane.
		EditorGUILayout.Space();
		
		// The sidebar's scroll view and area close in the reverse order they were opened.
		GUILayout.EndScrollView();
		GUILayout.EndArea();

		// This draws a 1 px black vertical divider just past the sidebar's right edge.
		EditorGUI.DrawRect(
			new Rect(
				sidebar_rect.x + sidebar_rect.width,
				sidebar_rect.y,
				1,
				sidebar_rect.height
			),
			Color.black
		);

		padding = new RectOffset(10, 10, 10, 10);

		// The content pane takes the right 70% of the window, inset 10 px on each side. For
		// example, a 900 px wide window gives x = 280, width = 610.
		var content_rect = new Rect(
			padding.right+ position.width*0.3f,
			padding.top +           0f,
			position.width *0.7f - (padding.right + padding.left),
			position.height -           (padding.top + padding.bottom)
		);
		// Stored so centered_image can size pictures to the current content width. It is set
		// before active_topic runs, so images in this pass use this frame's width.
		doc_rect = content_rect;

		// This area restarts layout at the content pane's corner, so page methods lay out from its
		// top-left. For a 900×1000 window it spans y = 10 to 990.
		GUILayout.BeginArea(content_rect);
		// Between passes the content scroll position is kept in scroll. A long page makes the
		// inner layout taller than the pane, and the view then gains a scrollbar.
		scroll = GUILayout.BeginScrollView(scroll);
		
		// With no topic picked yet (first open, or after a domain reload clears the delegate), the
		// window falls back to Getting Started, so active_topic is never null when it is invoked.
		if (active_topic == null) {
			active_topic = getting_started;
		}
		// The page is invoked on every event, not only on Repaint, so page methods see the Layout
		// pass, the Repaint pass and input events alike. link and doc_link rely on this to catch
		// MouseDown.
		active_topic();
		
		GUILayout.EndScrollView();
		GUILayout.EndArea();

	}
	
	/// <summary>
	/// A default-height EditorGUILayout.Space, used between paragraphs and sections on most pages.
	/// </summary>
	public void space () {
		EditorGUILayout.Space();
	}
	
	/// <summary>
	/// Overload that passes an explicit pixel height to EditorGUILayout.Space.
	/// </summary>
	public void space (int size) {
		EditorGUILayout.Space(size);
	}
	
	/// <summary>
	/// The style parameter is ignored; the text always uses the bold label style.
	/// </summary>
	public void bold (string text, GUIStyle style = null) {
		line(text, UI.bold_label);
	}
	
	/// <summary>
	/// Draws the text with UI.warn_label through line, which uses any non-null style as given.
	/// </summary>
	public void warning (string text) {
		line(text, UI.warn_label);
	}
	
	/// <summary>
	/// Clicking anywhere inside the label's rect opens the URL, not only on the &lt;a&gt; text.
	/// GetLastRect must be read right after the LabelField it refers to.
	/// </summary>
	public void link (string text, string link) {
		// The label style decides how the <a> markup looks. The click test below does not read the
		// markup at all.
		EditorGUILayout.LabelField(text, UI.rich_wrap_label);
		var rect  = GUILayoutUtility.GetLastRect();
		// Testing MouseDown means each press opens the URL once, since a press produces a single
		// MouseDown event. The event is not marked used, so other controls can still react to it.
		Event ev = Event.current;
		EditorGUIUtility.AddCursorRect(rect, MouseCursor.Link);
		// The check is on MouseDown rather than a button control, so the label keeps its rich-text
		// look while still being clickable.
		if (rect.Contains(ev.mousePosition) && ev.type == EventType.MouseDown && ev.button == 0) {
			EditorUtility.OpenWithDefaultApp(link);
		}
	}
	
	/// <summary>
	/// This works like link, but switches the window to another topic instead of opening a URL. It
	/// repaints so the new page shows without waiting for another event.
	/// </summary>
	public void doc_link (string text, Action doc) {
		EditorGUILayout.LabelField(text, UI.rich_wrap_label);
		var rect  = GUILayoutUtility.GetLastRect();
		Event ev = Event.current;
		EditorGUIUtility.AddCursorRect(rect, MouseCursor.Link);
		if (rect.Contains(ev.mousePosition) && ev.type == EventType.MouseDown && ev.button == 0) {
			// The new topic only takes effect on the next OnGUI pass. The current pass goes on
			// drawing the old topic's remaining controls.
			active_topic = doc;
			Repaint();
		}
	}
	
	/// <summary>
	/// A null style falls back to the wrapping rich-text label, so the &lt;b&gt; tags in the topic
	/// text are rendered as formatting.
	/// </summary>
	public void line (string text, GUIStyle style = null) {
		if (style == null) style = UI.rich_wrap_label;
		EditorGUILayout.LabelField(text, style);
	}
	
	/// <summary>
	/// This must be paired with unindent in the same GUI pass. Otherwise the indent level carries
	/// over into the controls that follow.
	/// </summary>
	public void indent () {
		EditorGUI.indentLevel++;
	}
	
	public void unindent () {
		EditorGUI.indentLevel--;
	}
	
	/// <summary>
	/// The text is drawn one indent level deeper, and the level is restored afterwards so that it
	/// does not leak into later controls.
	/// </summary>
	public void math (string math) {
		EditorGUI.indentLevel++;
		EditorGUILayout.LabelField(math, UI.bold_label);
		EditorGUI.indentLevel--;
	}
	
	/// <summary>
	/// Every title is followed by a standard space, so the body text never sits flush against the
	/// header.
	/// </summary>
	public void big_title (string str) {
		// Every page method starts with a call here, and several call it again for subsection
		// headings, so changing this style changes every heading in the manual.
		EditorGUILayout.LabelField(str, UI.docs_header_label);
		EditorGUILayout.Space();
	}
}
}
