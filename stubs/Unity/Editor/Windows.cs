// Stand-in for the Unity editor (UnityEditor part): Editor, MaterialEditor, ShaderGUI, EditorWindow, PopupWindow,
// PopupWindowContent and the internal GradientEditor (which must sit in the assembly of `Editor`).
// Open windows and popups are kept in EditorWindow.open; the Host draws them (Host.draw). A window's drawn size is
// its position size clamped to minSize..maxSize; a popup's is its content's GetWindowSize(). Awake, OnEnable,
// OnGUI, OnDisable and OnDestroy are found by reflection (private ones too), as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityEditor {
    public class Editor : ScriptableObject {
        public Object[] targets { get; internal set; } = new Object[0];
    }

    public class MaterialEditor : Editor {
        public static MaterialProperty[] GetMaterialProperties(Object[] mats) {
            var shader = mats.OfType<Material>().FirstOrDefault()?.shader;
            if (shader == null) return new MaterialProperty[0];
            return shader.props.Select(p => new MaterialProperty {
                targets = mats, name = p.name, displayName = p.description, type = (MaterialProperty.PropType)(int)p.type,
                flags = (MaterialProperty.PropFlags)((int)p.flags & 127), rangeLimits = p.range
            }).ToArray();
        }
        /// <summary>Draws the field that fits the property's type; a change is written to every target.</summary>
        public void ShaderProperty(MaterialProperty prop, string label) {
            var mixed = EditorGUI.showMixedValue;
            EditorGUI.showMixedValue = prop.hasMixedValue;
            EditorGUI.BeginChangeCheck();
            object v = prop.type switch {
                MaterialProperty.PropType.Color => EditorGUILayout.ColorField(label, prop.colorValue),
                MaterialProperty.PropType.Vector => EditorGUILayout.Vector4Field(label, prop.vectorValue),
                MaterialProperty.PropType.Range => EditorGUILayout.Slider(label, prop.floatValue, prop.rangeLimits.x, prop.rangeLimits.y),
                MaterialProperty.PropType.Int => EditorGUILayout.IntField(label, prop.intValue),
                MaterialProperty.PropType.Texture => EditorGUILayout.ObjectField(label, prop.textureValue, typeof(Texture), false),
                _ => EditorGUILayout.FloatField(label, prop.floatValue)
            };
            if (EditorGUI.EndChangeCheck()) {
                if (prop.type == MaterialProperty.PropType.Texture) prop.textureValue = v as Texture;
                else if (v is Color c) prop.colorValue = c;
                else if (v is Vector4 x) prop.vectorValue = x;
                else if (v is int i) prop.intValue = i;
                else prop.floatValue = (float)v;
            }
            EditorGUI.showMixedValue = mixed;
        }
        public void RenderQueueField() {
            var mats = targets.OfType<Material>().ToArray();
            var mixed = EditorGUI.showMixedValue;
            EditorGUI.showMixedValue = mats.Select(m => m.renderQueue).Distinct().Count() > 1;
            EditorGUI.BeginChangeCheck();
            int q = EditorGUILayout.IntField("Render Queue", mats.Length > 0 ? mats[0].renderQueue : 0);
            if (EditorGUI.EndChangeCheck()) foreach (var m in mats) m.renderQueue = q;
            EditorGUI.showMixedValue = mixed;
        }
        /// <summary>Every property not hidden in the inspector, then the render queue.</summary>
        public void PropertiesDefaultGUI(MaterialProperty[] props) {
            foreach (var p in props.Where(p => (p.flags & MaterialProperty.PropFlags.HideInInspector) == 0)) ShaderProperty(p, p.displayName);
            RenderQueueField();
        }
    }

    public abstract class ShaderGUI {
        public virtual void OnGUI(MaterialEditor materialEditor, MaterialProperty[] properties) => materialEditor.PropertiesDefaultGUI(properties);
    }

    public class EditorWindow : ScriptableObject {
        /// <summary>Own: the open windows and popups, in the order they opened.</summary>
        internal static List<EditorWindow> open = new();
        /// <summary>Own: Repaint() was asked for since the host last drew the window.</summary>
        internal bool repaint_asked;
        public Rect position { get; set; } = new Rect(200, 100, 600, 600);
        public Vector2 minSize { get; set; } = new Vector2(100, 100);
        public Vector2 maxSize { get; set; } = new Vector2(4000, 4000);
        public GUIContent titleContent { get; set; } = new GUIContent("");

        internal virtual Vector2 draw_size() => Vector2.Max(minSize, Vector2.Min(maxSize, position.size));
        public static T GetWindow<T>() where T : EditorWindow => (T)GetWindow(typeof(T));
        public static T GetWindow<T>(string title) where T : EditorWindow => (T)GetWindow(typeof(T), false, title);
        public static T GetWindow<T>(bool utility, string title) where T : EditorWindow => (T)GetWindow(typeof(T), utility, title);
        /// <summary>The open window of type t, else a new one, shown.</summary>
        public static EditorWindow GetWindow(Type t, bool utility = false, string title = null) {
            var w = open.FirstOrDefault(t.IsInstanceOfType);
            if (w == null) {
                w = (EditorWindow)CreateInstance(t);
                w.titleContent = new GUIContent(title ?? t.Name);
                Host.call(w, "Awake");
                Host.call(w, "OnEnable");
                w.Show();
            }
            else if (title != null) w.titleContent = new GUIContent(title);
            return w;
        }
        public static bool HasOpenInstances<T>() where T : EditorWindow => open.Any(w => w is T);
        public void Show() { if (!open.Contains(this)) open.Add(this); }
        public void Repaint() => repaint_asked = true;
        public void Close() {
            if (!open.Remove(this)) return;
            Gui_Engine.forget(this);
            Host.call(this, "OnDisable");
            Host.call(this, "OnDestroy");
        }
    }

    /// <summary>One popup at a time: showing a popup closes the one before.</summary>
    public class PopupWindow : EditorWindow {
        internal PopupWindowContent content;
        internal override Vector2 draw_size() => content.GetWindowSize();
        void OnGUI() {
            var s = content.GetWindowSize();
            content.OnGUI(new Rect(0, 0, s.x, s.y));
        }
        public static void Show(Rect activatorRect, PopupWindowContent windowContent) {
            foreach (var p in open.OfType<PopupWindow>().ToList()) p.Close();
            var w = CreateInstance<PopupWindow>();
            w.content = windowContent;
            windowContent.editorWindow = w;
            w.titleContent = new GUIContent(windowContent.GetType().Name);
            var s = windowContent.GetWindowSize();
            w.position = new Rect(activatorRect.x, activatorRect.yMax, s.x, s.y);
            w.Show();
        }
    }

    public abstract class PopupWindowContent {
        public EditorWindow editorWindow { get; internal set; }
        public virtual Vector2 GetWindowSize() => new Vector2(200, 200);
        public abstract void OnGUI(Rect rect);
    }

    /// <summary>
    /// Unity's internal gradient editor, reached by reflection: shows the mode and each key as fields (a colour or an
    /// alpha and its time, one row per key) and writes a changed key back into the gradient given to Init.
    /// </summary>
    internal class GradientEditor {
        Gradient gradient;
        public void Init(Gradient gradient, int numSteps, bool hdr, ColorSpace colorSpace) => this.gradient = gradient;
        public void OnGUI(Rect position) {
            var row = new Rect(position.x, position.y, position.width, 18);
            Rect left() => new Rect(row.x, row.y, row.width * 0.6f - 4, row.height);
            Rect right() => new Rect(row.x + row.width * 0.6f, row.y, row.width * 0.4f, row.height);
            var modes = Enum.GetNames(typeof(GradientMode));
            int mode = EditorGUI.Popup(row, "Mode", Array.IndexOf(modes, gradient.mode.ToString()), modes);
            if (mode >= 0 && modes[mode] != gradient.mode.ToString()) gradient.mode = Enum.Parse<GradientMode>(modes[mode]);
            GradientColorKey[] colors = gradient.colorKeys;
            GradientAlphaKey[] alphas = gradient.alphaKeys;
            EditorGUI.BeginChangeCheck();
            for (int i = 0; i < colors.Length; i++) {
                row.y += 20;
                colors[i].color = EditorGUI.ColorField(left(), $"Color {i + 1}", colors[i].color);
                colors[i].time = Mathf.Clamp01(EditorGUI.FloatField(right(), $"Color {i + 1} Time", colors[i].time));
            }
            for (int i = 0; i < alphas.Length; i++) {
                row.y += 20;
                alphas[i].alpha = Mathf.Clamp01(EditorGUI.FloatField(left(), $"Alpha {i + 1}", alphas[i].alpha));
                alphas[i].time = Mathf.Clamp01(EditorGUI.FloatField(right(), $"Alpha {i + 1} Time", alphas[i].time));
            }
            if (EditorGUI.EndChangeCheck()) gradient.SetKeys(colors, alphas);
        }
    }
}
