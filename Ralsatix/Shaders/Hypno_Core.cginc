// Core of the placeholder hypno eye shaders: one plain vertex/fragment pair that draws the first simple
// spiral's texture, tinted and faded by its opacity, over black.
// Unlocked, the material values are uniforms; a locked copy defines each of them as a constant in place
// of NOT_BAKED, and keeps textures as samplers (with an is<Name>_set flag).
#ifndef HYPNO_CORE_INCLUDED
#define HYPNO_CORE_INCLUDED

#include "UnityCG.cginc"

#ifdef NOT_BAKED
float _Simple_1_Enabled;
float4 _Simple_1_Color;
float _Simple_1_Opacity;
float _RenderingMode;
float _Cutoff;
#endif
sampler2D _Simple_1_Texture;

struct hypno_appdata {
    float4 vertex : POSITION;
    float2 uv : TEXCOORD0;
};

struct hypno_v2f {
    float4 pos : SV_POSITION;
    float2 uv : TEXCOORD0;
};

hypno_v2f hypno_vert(hypno_appdata v) {
    hypno_v2f o;
    o.pos = UnityObjectToClipPos(v.vertex);
    o.uv = v.uv;
    return o;
}

float4 hypno_frag(hypno_v2f i) : SV_Target {
    float4 col = float4(0, 0, 0, 1);
    if (_Simple_1_Enabled > 0.5) {
        float4 spiral = tex2D(_Simple_1_Texture, i.uv) * _Simple_1_Color;
        col.rgb = lerp(col.rgb, spiral.rgb, spiral.a * _Simple_1_Opacity);
    }
    // Cutout (rendering mode 3) drops pixels under the alpha threshold.
    if (_RenderingMode == 3) {
        clip(col.a - _Cutoff);
    }
    return col;
}

#endif
