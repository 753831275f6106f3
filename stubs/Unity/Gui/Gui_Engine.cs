// Stand-in for the Unity editor (IMGUI part): the engine that runs OnGUI passes and draws them as text.
//
// A pass is one call of on_gui with Event.current set: Layout, Repaint, a mouse event, or an own input
// pass (EventType.ExecuteCommand) in which one field or popup takes the value given by set_field/pick.
// Layout is streamed, so the same calls give the same rects in every pass: each GUILayout/EditorGUILayout
// call takes its rect from the innermost open group, in call order.
//   - vertical groups stack their children (lines of 18 px, 2 px apart; text of a word-wrapping style takes
//     GUIStyle.CalcHeight at its width); Space adds height; a child takes
//     the group's width unless it has a fixed or maximum width, or the group sits in a horizontal one;
//   - horizontal groups place children left to right, each at its fixed width (Width, fixedWidth) or its
//     natural width (7 px per character plus padding; a row that runs out of room runs past the right edge,
//     so every control keeps a rect of its own); ExpandWidth(true) takes the rest; FlexibleSpace takes
//     nothing; a vertical group inside a horizontal one is as wide as its widest child;
//   - areas and scroll views are sub-groups with their own origin: rects and Event.mousePosition are local
//     to them as in Unity (scroll views start at their scroll position); ExpandHeight(true) takes the rest
//     of the enclosing area. Unbalanced Begin/End calls are ignored; every pass starts from the root group.
// Text, built in the Repaint pass: one line per control, indented two spaces per EditorGUI.indentLevel
// (negative = 0) plus one step per open layout group below the root; multi-line text keeps the indent.
//   Text                  labels, GUIStyle.Draw text
//   Label: value          fields (numbers invariant, colours and vectors "x, y, z", objects by asset path
//                         or name, "None (Type)" for none); Label: —  while EditorGUI.showMixedValue
//   Label: <Entry>        popups
//   [Text]                buttons        [x] Label / [ ] Label  toggles        v Title / > Title  foldouts
//   (Warning) text        help boxes ((Info), (Error); MessageType.None: the text only)
//   <image NAME>          textures (GUI.DrawTexture, EditorGUI.DrawTextureTransparent, images in content)
// A control drawn while GUI.enabled is false ends with " (disabled)" and takes no input. Colour rects
// (EditorGUI.DrawRect) and cursor rects are recorded but print nothing.
// Host side: click finds a control by its text (exact, else containing it), sends a MouseDown at the centre
// of its rect, then a MouseUp; buttons, toggles and foldouts react to the MouseDown (a click aimed at one of
// them reaches no other control of that kind). set_field/pick hand their value to the nth field/popup with
// that label. After each of these the screen is laid out and repainted again, silently, so the next command
// sees the new controls. click/set_field/pick return false when nothing matched or the control is disabled.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEditor;

namespace UnityEngine {
    public static class Gui_Engine {
        internal class Group {
            public bool horizontal, fill, any;
            public float x, y, x1, bottom, cursor, extent, sx, sy;
            public RectOffset margin = new RectOffset(), padding = new RectOffset();
            public Vector2? saved;
        }
        internal class Control { public string kind, text, line; public Rect rect; public bool enabled; public int id; }
        class Screen { public object owner; public Rect area; public Action on_gui; public List<Control> controls = new List<Control>(); }
        internal delegate bool Parse<T>(string s, out T v);

        static readonly List<Screen> screens = new List<Screen>();
        static readonly List<Group> stack = new List<Group>();
        internal static readonly Stack<bool> changes = new Stack<bool>();
        internal static readonly CultureInfo inv = CultureInfo.InvariantCulture;
        internal static Vector2 offset;
        internal static Rect last, root;
        static int ids, target = -1;
        static string input, prefix;
        static Rect prefix_rect;
        static bool accepted;
        static List<Control> rec;
        static StringBuilder text = new StringBuilder();

        static Gui_Engine() { reset_layout(new Rect(0, 0, 600, 800)); }

        public static string draw(object owner, Rect area, Action on_gui) {
            var s = screens.Find(x => x.owner == owner) ?? new Screen { owner = owner };
            screens.Remove(s);
            screens.Insert(0, s);
            s.area = area;
            s.on_gui = on_gui;
            run(s, EventType.Layout, new Vector2(-1, -1));
            return run(s, EventType.Repaint, new Vector2(-1, -1));
        }

        public static void forget(object owner) => screens.RemoveAll(s => s.owner == owner);

        public static bool click(string text, int nth = 0) {
            var (s, c) = find(x => x.text != null, text, nth);
            if (c == null || !c.enabled) return false;
            var at = c.rect.center;
            run(s, EventType.MouseDown, at, 0, c.id);
            if (screens.Contains(s)) run(s, EventType.MouseUp, at);
            refresh(s);
            return true;
        }

        public static bool set_field(string label, string value, int nth = 0) => put(c => c.id >= 0 && c.kind != "button" && c.kind != "foldout", label, value, nth);

        public static bool pick(string label, string entry, int nth = 0) => put(c => c.kind == "popup", label, entry, nth);

        public static bool mouse(object owner, EventType type, Vector2 position, int button = 0) {
            var s = screens.Find(x => x.owner == owner);
            if (s == null) return false;
            run(s, type, position, button);
            refresh(s);
            return true;
        }

        static bool put(Func<Control, bool> ok, string label, string value, int nth) {
            var (s, c) = find(ok, label, nth);
            if (c == null || !c.enabled) return false;
            run(s, EventType.ExecuteCommand, c.rect.center, 0, c.id, value ?? "");
            bool done = accepted;
            refresh(s);
            return done;
        }

        static (Screen, Control) find(Func<Control, bool> ok, string t, int nth) {
            t ??= "";
            var all = screens.SelectMany(s => s.controls.Where(ok).Select(c => (s, c))).ToList();
            var hits = all.Where(p => p.c.text == t || p.c.line == t).ToList();
            if (hits.Count <= nth) hits = all.Where(p => p.c.text.Contains(t)).ToList();
            return nth >= 0 && nth < hits.Count ? hits[nth] : default;
        }

        static void refresh(Screen s) {
            if (!screens.Contains(s)) return;
            run(s, EventType.Layout, new Vector2(-1, -1));
            run(s, EventType.Repaint, new Vector2(-1, -1));
        }

        static string run(Screen s, EventType type, Vector2 at, int button = 0, int tgt = -1, string value = null) {
            reset_layout(s.area);
            ids = 0;
            prefix = null;
            changes.Clear();
            GUI.enabled = true;
            GUI.changed = false;
            GUI.color = GUI.backgroundColor = GUI.contentColor = Color.white;
            EditorGUI.indentLevel = 0;
            EditorGUI.showMixedValue = false;
            EditorGUIUtility.labelWidth = 0;
            target = tgt;
            input = value;
            accepted = false;
            rec = type == EventType.Repaint ? new List<Control>() : null;
            text = new StringBuilder();
            Event.current = new Event { type = type, raw = at, button = button };
            try {
                s.on_gui();
                flush();
                if (rec != null) s.controls = rec;
            } finally {
                Event.current = null;
                rec = null;
                target = -1;
                input = null;
                reset_layout(s.area);
            }
            return text.ToString();
        }

        static void reset_layout(Rect area) {
            root = area;
            stack.Clear();
            stack.Add(new Group { fill = true, x = area.x, y = area.y, x1 = area.xMax, bottom = area.yMax });
            offset = Vector2.zero;
            last = new Rect(0, 0, 1, 1);
        }

        // layout

        static Group top => stack[stack.Count - 1];

        struct Size { public float fw, fh, minw, maxw, minh, maxh; public bool? ew, eh; }

        static Size size(GUIStyle st, GUILayoutOption[] o) {
            var z = new Size { fw = st?.fixedWidth > 0 ? st.fixedWidth : -1, fh = st?.fixedHeight > 0 ? st.fixedHeight : -1, maxw = float.MaxValue, maxh = float.MaxValue };
            foreach (var p in o ?? new GUILayoutOption[0]) {
                switch (p.type) {
                    case GUILayoutOption.Type.fixedWidth: z.fw = p.value; break;
                    case GUILayoutOption.Type.fixedHeight: z.fh = p.value; break;
                    case GUILayoutOption.Type.minWidth: z.minw = p.value; break;
                    case GUILayoutOption.Type.maxWidth: z.maxw = p.value; break;
                    case GUILayoutOption.Type.minHeight: z.minh = p.value; break;
                    case GUILayoutOption.Type.maxHeight: z.maxh = p.value; break;
                    case GUILayoutOption.Type.stretchWidth: z.ew = p.value != 0; break;
                    case GUILayoutOption.Type.stretchHeight: z.eh = p.value != 0; break;
                }
            }
            return z;
        }

        static Vector2 next(Group g) {
            float gap = g.any ? 2 : 0;
            return g.horizontal ? new Vector2(g.x + g.cursor + gap, g.y) : new Vector2(g.x, g.y + g.cursor + gap);
        }

        static void place(Group g, float x, float y, float w, float h) {
            if (g.horizontal) {
                g.cursor = x - g.x + w;
                g.extent = Math.Max(g.extent, h);
            } else {
                g.cursor = y - g.y + h;
                g.extent = Math.Max(g.extent, w);
            }
            g.any = true;
        }

        /// <summary>The rect of the next layout entry: natural size w x h, then style and options.</summary>
        internal static Rect layout(float w, float h, GUIStyle st, GUILayoutOption[] o, bool expand_h = false, string wrapped = null) {
            var z = size(st, o);
            var g = top;
            var at = next(g);
            float room = Math.Max(0, g.x1 - at.x);
            bool stretch = g.horizontal ? z.ew == true : g.fill && (z.ew ?? st?.stretchWidth ?? true);
            float width = Math.Max(z.minw, Math.Min(z.maxw, z.fw >= 0 ? z.fw : stretch ? Math.Max(room, g.horizontal ? w : 0) : w));
            if (wrapped != null && st != null && st.wordWrap) h = Math.Max(h, st.CalcHeight(new GUIContent(wrapped), width));
            float height = z.fh >= 0 ? z.fh : (z.eh ?? expand_h) && !float.IsInfinity(g.bottom) ? Math.Max(h, g.bottom - at.y) : h;
            height = Math.Max(z.minh, Math.Min(z.maxh, height));
            place(g, at.x, at.y, width, height);
            return last = new Rect(at.x, at.y, width, height);
        }

        internal static Rect begin(bool horizontal, GUIStyle st, GUILayoutOption[] o) {
            var g = top;
            var at = next(g);
            var z = size(st, o);
            var m = st?.margin ?? new RectOffset();
            var p = st?.padding ?? new RectOffset();
            bool fill = z.fw >= 0 || !g.horizontal && g.fill;
            float x1 = z.fw >= 0 ? at.x + m.left + z.fw + m.right : g.x1;
            stack.Add(new Group {
                horizontal = horizontal, fill = fill, sx = at.x, sy = at.y, margin = m, padding = p, bottom = g.bottom,
                x = at.x + m.left + p.left, y = at.y + m.top + p.top, x1 = x1 - m.right - p.right
            });
            return new Rect(at.x + m.left, at.y + m.top, fill ? x1 - at.x - m.horizontal : 0, 0);
        }

        internal static void end() {
            if (stack.Count < 2) return;
            var g = top;
            stack.RemoveAt(stack.Count - 1);
            if (g.saved is Vector2 v) {
                offset = v;
                return;
            }
            float w = g.fill ? g.x1 - g.x : g.horizontal ? g.cursor : g.extent, h = g.horizontal ? g.extent : g.cursor;
            var r = new Rect(g.sx + g.margin.left, g.sy + g.margin.top, w + g.padding.horizontal, h + g.padding.vertical);
            place(top, g.sx, g.sy, r.width + g.margin.horizontal, r.height + g.margin.vertical);
            last = r;
        }

        internal static void area(Rect r) {
            stack.Add(new Group { fill = true, x1 = r.width, bottom = r.height, saved = offset });
            offset += r.position;
        }

        internal static Vector2 scroll(Vector2 pos, GUIStyle st, GUILayoutOption[] o) {
            var r = layout(0, 0, st, o, true);
            stack.Add(new Group { fill = true, x1 = r.width, bottom = float.PositiveInfinity, saved = offset });
            offset += r.position - pos;
            return pos;
        }

        internal static void space(float n) => top.cursor += n;

        internal static float width_of(string s) => (s ?? "").Split('\n').Max(l => l.Length) * 7f;

        internal static int lines(string s) => (s ?? "").Split('\n').Length;

        internal static Rect text_rect(string s, GUIStyle st, GUILayoutOption[] o, float extra = 0) => layout(width_of(s) + (st?.padding.horizontal ?? 0) + extra, 18, st, o, false, s);

        internal static Rect control_rect(bool has_label, float h, GUIStyle st, GUILayoutOption[] o) => layout((has_label ? EditorGUIUtility.labelWidth : 0) + 55, h, st, o);

        // controls

        /// <summary>Counts the control (input controls get the next id) and, in the Repaint pass, records it and
        /// writes its line; a null label records it without a line.</summary>
        internal static int add(string kind, string label, string value, Rect r, bool takes_input) {
            if (prefix != null) {
                if (takes_input && label == "") {
                    label = prefix;
                    prefix = null;
                } else flush();
            }
            int id = takes_input ? ids++ : -1;
            if (rec == null) return id;
            string line = kind switch {
                "button" => "[" + label + "]",
                "toggle" => "[" + value + "] " + label,
                "foldout" => value + " " + label,
                _ => value == null ? label : label == "" ? value : label + ": " + value
            };
            rec.Add(new Control { kind = kind, text = label, line = line, rect = new Rect(r.position + offset, r.size), enabled = GUI.enabled, id = id });
            if (label == null) return id;
            string pad = new string(' ', 2 * (Math.Max(EditorGUI.indentLevel, 0) + stack.Count - 1));
            text.Append(pad).Append(line.Replace("\n", "\n" + pad)).AppendLine(GUI.enabled ? "" : " (disabled)");
            return id;
        }

        static void flush() {
            if (prefix == null) return;
            var p = prefix;
            prefix = null;
            label(prefix_rect, p);
        }

        internal static void prefix_label(Rect r, string s) {
            flush();
            prefix = s ?? "";
            prefix_rect = r;
        }

        internal static bool hit(int id, Rect r) {
            var e = Event.current;
            if (e == null || e.type != EventType.MouseDown || e.button != 0 || !GUI.enabled || target >= 0 && id != target || !r.Contains(e.mousePosition)) return false;
            e.Use();
            return true;
        }

        internal static string take(int id) => Event.current?.type == EventType.ExecuteCommand && id == target && GUI.enabled ? input : null;

        internal static T accept<T>(T v) {
            accepted = true;
            GUI.changed = true;
            return v;
        }

        internal static string str(GUIContent c) => c == null ? "" : !string.IsNullOrEmpty(c.text) ? c.text : c.image != null ? "<image " + c.image.name + ">" : "";

        internal static string f(float v) => v.ToString(inv);

        internal static string fs(params float[] v) => string.Join(", ", v.Select(f));

        internal static float[] nums(string s, int n) {
            var p = s.Split(',');
            var r = new float[p.Length];
            for (int i = 0; i < p.Length; i++) if (!float.TryParse(p[i].Trim(), NumberStyles.Float, inv, out r[i])) return null;
            return p.Length >= n ? r : null;
        }

        internal static void label(Rect r, string s, string value = null) => add("label", string.IsNullOrEmpty(s) && value == null ? null : s, value, r, false);

        internal static void image(Rect r, Texture t) {
            if (t != null) add("image", "<image " + t.name + ">", null, r, false);
        }

        internal static void help(Rect r, string msg, MessageType t) => add("help", (t == MessageType.None ? "" : "(" + t + ") ") + msg, null, r, false);

        internal static bool button(Rect r, string s) {
            if (!hit(add("button", s ?? "", null, r, true), r)) return false;
            GUI.changed = true;
            return true;
        }

        internal static bool toggle(Rect r, string s, bool v, string kind = "toggle") {
            int id = add(kind, s ?? "", kind == "foldout" ? v ? "v" : ">" : EditorGUI.showMixedValue ? "—" : v ? "x" : " ", r, true);
            if (hit(id, r)) {
                GUI.changed = true;
                return !v;
            }
            if (take(id) is not string t) return v;
            t = t.Trim().ToLowerInvariant();
            if (t is "true" or "1" or "x" or "on" or "yes") return accept(true);
            return t is "false" or "0" or "" or "off" or "no" ? accept(false) : v;
        }

        internal static T field<T>(Rect r, string label, T v, string shown, Parse<T> parse) {
            int id = add("field", label ?? "", EditorGUI.showMixedValue ? "—" : shown, r, true);
            return take(id) is string s && parse(s, out var n) ? accept(n) : v;
        }

        internal static float float_field(Rect r, string label, float v, float lo = float.NegativeInfinity, float hi = float.PositiveInfinity) =>
            field(r, label, v, f(v), (string s, out float x) => {
                bool ok = float.TryParse(s.Trim(), NumberStyles.Float, inv, out x);
                x = Math.Min(Math.Max(x, Math.Min(lo, hi)), Math.Max(lo, hi));
                return ok;
            });

        internal static int int_field(Rect r, string label, int v, int lo = int.MinValue, int hi = int.MaxValue) =>
            field(r, label, v, v.ToString(inv), (string s, out int x) => {
                bool ok = int.TryParse(s.Trim(), NumberStyles.Integer, inv, out x);
                x = Math.Min(Math.Max(x, Math.Min(lo, hi)), Math.Max(lo, hi));
                return ok;
            });

        internal static string text_field(Rect r, string label, string v) => field(r, label, v, v ?? "", (string s, out string x) => (x = s) != null);

        internal static Vector4 vector_field(Rect r, string label, Vector4 v, int n) {
            var all = new[] { v.x, v.y, v.z, v.w };
            return field(r, label, v, fs(all.Take(n).ToArray()), (string s, out Vector4 x) => {
                var p = nums(s, n);
                x = p == null ? v : new Vector4(p[0], p[1], n > 2 ? p[2] : 0, n > 3 ? p[3] : 0);
                return p != null;
            });
        }

        internal static Color color_field(Rect r, string label, Color v) =>
            field(r, label, v, fs(v.r, v.g, v.b, v.a), (string s, out Color x) => {
                var p = nums(s, 3);
                x = p == null ? v : new Color(p[0], p[1], p[2], p.Length > 3 ? p[3] : 1);
                return p != null;
            });

        internal static Object object_field(Rect r, string label, Object v, Type t) {
            string path = v == null ? "" : AssetDatabase.GetAssetPath(v);
            return field(r, label, v, v == null ? "None (" + t.Name + ")" : path != "" ? path : v.name, (string s, out Object x) => {
                x = s == "" ? null : AssetDatabase.LoadAssetAtPath(s, t);
                return s == "" || x != null;
            });
        }

        internal static int popup(Rect r, string label, int i, string[] names) {
            names ??= new string[0];
            int id = add("popup", label ?? "", EditorGUI.showMixedValue ? "—" : "<" + (i >= 0 && i < names.Length ? names[i] : "") + ">", r, true);
            if (take(id) is not string s) return i;
            int n = Array.IndexOf(names, s);
            if (n < 0) n = Array.FindIndex(names, x => string.Equals(x, s.Trim(), StringComparison.OrdinalIgnoreCase));
            return n < 0 ? i : accept(n);
        }

        internal static int int_popup(Rect r, string label, int v, string[] names, int[] values) {
            values ??= Enumerable.Range(0, names?.Length ?? 0).ToArray();
            int i = popup(r, label, Array.IndexOf(values, v), names);
            return i >= 0 && i < values.Length ? values[i] : v;
        }
    }
}
