using System.Collections.Generic;
using UnityEditor;
using UnityEngine;

namespace Ralsatix {
    public static partial class Autogen {
        /// <summary>
        /// The declared defaults of every property of the three package shaders that are
        /// imported; a name declared by several keeps the first shader's default. Textures
        /// default to none.
        /// </summary>
        static Autogen() {
            DEFAULT_VALUES = new Dictionary<string, UI.Default_Value>();
            foreach (var shader_name in new[] { ".ObdaRel/Hypno Shader 3", ".ObdaRel/Hypno Focus Shader 3", ".ObdaRel/Hypno Screenspace Shader 3" }) {
                var shader = Shader.Find(shader_name);
                for (int i = 0; shader != null && i < shader.GetPropertyCount(); i++) {
                    var name = shader.GetPropertyName(i);
                    if (DEFAULT_VALUES.ContainsKey(name)) {
                        continue;
                    }
                    var type = (MaterialProperty.PropType)(int)shader.GetPropertyType(i);
                    var is_vector = type == MaterialProperty.PropType.Color || type == MaterialProperty.PropType.Vector;
                    var is_number = !is_vector && type != MaterialProperty.PropType.Texture;
                    DEFAULT_VALUES[name] = new UI.Default_Value(type, is_number ? shader.GetPropertyDefaultFloatValue(i) : 0,
                                                                is_vector ? shader.GetPropertyDefaultVectorValue(i) : default);
                }
            }
        }
    }
}
