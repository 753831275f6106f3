using System.Linq;
using System.Reflection;
using UnityEditor;
using UnityEngine;

namespace Ralsatix {
    public static partial class UI {
        public static GUIStyle header_label, wrap_label, rich_wrap_label, bold_label;
        public static GUIStyle warn_label, bold_warn_label, bold_warning_label_big;
        public static GUIStyle docs_header_label, button_wrapping;
        /// <summary>
        /// A 1x1 texture of the warning colour, used as a group background (begin_group).
        /// </summary>
        public static Texture2D TEX_COLOR_WARN;
        public static Color WARN_COLOR = new Color(1f, 0.65f, 0.1f, 1f);
        public static Color HORIZONTAL_LINE_COLOR = new Color(0.5f, 0.5f, 0.5f, 1f);

        // Foldout and section icons.
        public static Texture2D emoji_bluediamond, emoji_cog, emoji_cyclone, emoji_earth, emoji_moon, emoji_paint;
        public static Texture2D emoji_pencil, emoji_radiobutton, emoji_redcircle, emoji_spikes, emoji_spiral, emoji_wave;
        // The link icons of link_icons.
        public static Texture2D icon_website, icon_discord, icon_twitter;

        /// <summary>
        /// Every emoji_* and icon_* field above, filled from Resources by its name: emoji_cog is
        /// "vfhe3-emoji-cog", icon_discord is "vfhe3-icon-discord".
        /// </summary>
        static readonly FieldInfo[] ICON_FIELDS = typeof(UI).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(f => f.FieldType == typeof(Texture2D) && (f.Name.StartsWith("emoji_") || f.Name.StartsWith("icon_")))
            .ToArray();

        static GUIStyle group_style, background_group_style;

        public static string[] LINK_NAMES = { "Website", "Discord", "Twitter" };
        public static string[] LINK_URLS = { "https://vendor.example", "https://discord.vendor.example", "https://twitter.vendor.example" };

        /// <summary>
        /// Creates the styles on the first call; GUIStyles can only be made while the GUI is
        /// drawn, so every OnGUI calls this first. Icons not found yet are looked up again.
        /// </summary>
        public static void init_styles() {
            foreach (var field in ICON_FIELDS) {
                if (field.GetValue(null) == null) {
                    field.SetValue(null, Resources.Load<Texture2D>("vfhe3-" + field.Name.Replace('_', '-')));
                }
            }
            if (header_label != null) {
                return;
            }

            header_label = new GUIStyle(EditorStyles.boldLabel);
            header_label.wordWrap = true;
            header_label.fontSize = 24;

            wrap_label = new GUIStyle(EditorStyles.label);
            wrap_label.wordWrap = true;

            rich_wrap_label = new GUIStyle(wrap_label);
            rich_wrap_label.richText = true;

            bold_label = new GUIStyle(EditorStyles.boldLabel);

            warn_label = new GUIStyle(wrap_label);
            warn_label.normal.textColor = WARN_COLOR;

            bold_warn_label = new GUIStyle(EditorStyles.boldLabel);
            bold_warn_label.wordWrap = true;
            bold_warn_label.normal.textColor = WARN_COLOR;

            bold_warning_label_big = new GUIStyle(bold_warn_label);
            bold_warning_label_big.fontSize = 18;

            docs_header_label = new GUIStyle(header_label);
            docs_header_label.fontSize = 20;

            button_wrapping = new GUIStyle("Button");
            button_wrapping.wordWrap = true;

            TEX_COLOR_WARN = new Texture2D(1, 1);
            TEX_COLOR_WARN.SetPixel(0, 0, new Color(WARN_COLOR.r, WARN_COLOR.g, WARN_COLOR.b, 0.25f));
            TEX_COLOR_WARN.Apply();

            group_style = new GUIStyle(EditorStyles.helpBox);
            group_style.padding = new RectOffset(8, 8, 6, 6);

            var big_text = new GUIStyle(EditorStyles.boldLabel);
            big_text.fontSize = 14;
            Foldout_Style.normal = new Foldout_Style { header = new GUIStyle(EditorStyles.helpBox), text = new GUIStyle(EditorStyles.boldLabel), button_height = 20f };
            Foldout_Style.big = new Foldout_Style { header = new GUIStyle(EditorStyles.helpBox), text = big_text, button_height = 26f };
            Foldout_Style.toolbar = new Foldout_Style { header = new GUIStyle(EditorStyles.toolbarButton), text = new GUIStyle(EditorStyles.miniLabel), button_height = 18f };
        }

        /// <summary>
        /// A button moved right by the indent level, since GUILayout ignores EditorGUI.indentLevel.
        /// </summary>
        public static bool indented_button(string label, params GUILayoutOption[] layout) {
            EditorGUILayout.BeginHorizontal();
            GUILayout.Space(EditorGUI.indentLevel * 15f);
            bool clicked = GUILayout.Button(label, layout);
            EditorGUILayout.EndHorizontal();
            return clicked;
        }

        /// <summary>
        /// Takes a full-width row of the given height and draws a 1 px line across its middle.
        /// </summary>
        public static void horizontal_line(float height) {
            var rect = GUILayoutUtility.GetRect(1f, height, GUILayout.ExpandWidth(true));
            rect.y += (rect.height - 1f) * 0.5f;
            rect.height = 1f;
            EditorGUI.DrawRect(rect, HORIZONTAL_LINE_COLOR);
        }

        /// <summary>
        /// A centred row of the Website, Discord and Twitter buttons; each opens its link.
        /// </summary>
        public static void link_icons() {
            init_styles();
            var icons = new[] { icon_website, icon_discord, icon_twitter };
            EditorGUILayout.BeginHorizontal();
            GUILayout.FlexibleSpace();
            for (int i = 0; i < LINK_NAMES.Length; i++) {
                if (GUILayout.Button(new GUIContent(LINK_NAMES[i], icons[i], LINK_URLS[i]), GUILayout.Height(24))) {
                    EditorUtility.OpenWithDefaultApp(LINK_URLS[i]);
                }
            }
            GUILayout.FlexibleSpace();
            EditorGUILayout.EndHorizontal();
        }

        /// <summary>
        /// Starts a boxed group of controls, on the given background when there is one. Each call
        /// needs its end_group.
        /// </summary>
        public static void begin_group(Texture2D background = null) {
            if (group_style == null) {
                init_styles();
            }
            if (background == null) {
                EditorGUILayout.BeginVertical(group_style);
                return;
            }
            if (background_group_style == null || background_group_style.normal.background != background) {
                background_group_style = new GUIStyle(group_style);
                background_group_style.normal.background = background;
            }
            EditorGUILayout.BeginVertical(background_group_style);
        }

        public static void end_group() {
            EditorGUILayout.EndVertical();
        }
    }
}
