// Stand-in for the Unity editor (UnityEngine part): Gradient, GradientColorKey, GradientAlphaKey, GradientMode, Random.
// Gradient keeps its keys in [SerializeField] fields, so JsonUtility writes it as its keys and mode.
using System;

namespace UnityEngine {
    public enum GradientMode { Blend = 0, Fixed = 1 }

    [Serializable]
    public struct GradientColorKey {
        public Color color;
        public float time;
        public GradientColorKey(Color col, float time) { color = col; this.time = time; }
    }

    [Serializable]
    public struct GradientAlphaKey {
        public float alpha;
        public float time;
        public GradientAlphaKey(float alpha, float time) { this.alpha = alpha; this.time = time; }
    }

    [Serializable]
    public class Gradient {
        [SerializeField] GradientColorKey[] color_keys = { new GradientColorKey(Color.white, 0), new GradientColorKey(Color.white, 1) };
        [SerializeField] GradientAlphaKey[] alpha_keys = { new GradientAlphaKey(1, 0), new GradientAlphaKey(1, 1) };
        [SerializeField] GradientMode gradient_mode = GradientMode.Blend;

        public GradientMode mode { get => gradient_mode; set => gradient_mode = value; }
        public GradientColorKey[] colorKeys { get => (GradientColorKey[])color_keys.Clone(); set => color_keys = (GradientColorKey[])value.Clone(); }
        public GradientAlphaKey[] alphaKeys { get => (GradientAlphaKey[])alpha_keys.Clone(); set => alpha_keys = (GradientAlphaKey[])value.Clone(); }

        public void SetKeys(GradientColorKey[] colorKeys, GradientAlphaKey[] alphaKeys) {
            this.colorKeys = colorKeys;
            this.alphaKeys = alphaKeys;
        }

        /// <summary>Blend: linear between the keys on each side of time (clamped to the end keys);
        /// Fixed: the first key whose time is greater than the given time, else the last key.</summary>
        public Color Evaluate(float time) {
            var c = (Vector4)evaluate(color_keys.Length, i => color_keys[i].time, i => color_keys[i].color, time, Color.white);
            float a = evaluate(alpha_keys.Length, i => alpha_keys[i].time, i => new Vector4(alpha_keys[i].alpha, 0, 0, 0), time, Vector4.one).x;
            return new Color(c.x, c.y, c.z, a);
        }

        Vector4 evaluate(int count, Func<int, float> time_of, Func<int, Vector4> value_of, float t, Vector4 none) {
            if (count == 0) return none;
            int below = -1, above = -1, last = 0;
            for (int i = 0; i < count; i++) {
                float k = time_of(i);
                if (k <= t && (below < 0 || k >= time_of(below))) below = i;
                if ((gradient_mode == GradientMode.Fixed ? k > t : k >= t) && (above < 0 || k < time_of(above))) above = i;
                if (k >= time_of(last)) last = i;
            }
            if (gradient_mode == GradientMode.Fixed) return value_of(above >= 0 ? above : last);
            if (below < 0) return value_of(above);
            if (above < 0 || time_of(above) <= time_of(below)) return value_of(below);
            float f = (t - time_of(below)) / (time_of(above) - time_of(below));
            return value_of(below) + (value_of(above) - value_of(below)) * f;
        }
    }

    public static class Random {
        static System.Random rng = new System.Random();
        /// <summary>
        /// Values come from System.Random in the range [0, 1), so 1 is never returned, whereas
        /// Unity's Random.value documents an inclusive [0, 1] range.
        /// </summary>
        public static float value => (float)rng.NextDouble();
        public static Color ColorHSV(float hueMin, float hueMax, float saturationMin, float saturationMax, float valueMin, float valueMax) => ColorHSV(hueMin, hueMax, saturationMin, saturationMax, valueMin, valueMax, 1f, 1f);
        public static Color ColorHSV(float hueMin, float hueMax, float saturationMin, float saturationMax, float valueMin, float valueMax, float alphaMin, float alphaMax) {
            var c = Color.HSVToRGB(Mathf.Lerp(hueMin, hueMax, value), Mathf.Lerp(saturationMin, saturationMax, value), Mathf.Lerp(valueMin, valueMax, value));
            c.a = Mathf.Lerp(alphaMin, alphaMax, value);
            return c;
        }
    }
}
