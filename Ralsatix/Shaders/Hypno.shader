// Placeholder of the hypno eye shader (Base variant) in its plainest working form: every property the
// editor scripts name, the HypnoShaderType tag and the markers that locking (Baker) works with.
Shader ".ObdaRel/Hypno Shader 3" {
    Properties {
        // Rendering mode
        _RenderingMode ("Rendering Mode", Float) = 0
        _Cutoff ("Cutout Alpha Threshold", Range(0, 1)) = 0.5
        [ToggleUI] _Dither_HighResolution ("High Resolution Dither", Float) = 0

        // Quick Setup: UV center configs
        [ToggleUI] _UVCenter_AdvancedMode_Enabled ("UV Center Advanced Mode", Float) = 0
        _UVCenter_1_EyeCount ("UV Center 1 Eye Count", Float) = 2
        _UVCenter_1_UVSource ("UV Center 1 UV Source", Float) = 0
        _UVCenter_1_Eye_1_Center ("UV Center 1 Eye 1 Center", Vector) = (0.25, 0.5, 0, 0)
        _UVCenter_1_Eye_1_Scale ("UV Center 1 Eye 1 Scale", Vector) = (1, 1, 0, 0)
        _UVCenter_1_Eye_1_Rotation ("UV Center 1 Eye 1 Rotation", Float) = 0
        _UVCenter_1_Eye_2_Center ("UV Center 1 Eye 2 Center", Vector) = (0.75, 0.5, 0, 0)
        _UVCenter_1_Eye_2_Scale ("UV Center 1 Eye 2 Scale", Vector) = (1, 1, 0, 0)
        _UVCenter_1_Eye_2_Rotation ("UV Center 1 Eye 2 Rotation", Float) = 0
        _UVCenter_1_Eye_3_Center ("UV Center 1 Eye 3 Center", Vector) = (0.5, 0.5, 0, 0)
        _UVCenter_1_Eye_3_Scale ("UV Center 1 Eye 3 Scale", Vector) = (1, 1, 0, 0)
        _UVCenter_1_Eye_3_Rotation ("UV Center 1 Eye 3 Rotation", Float) = 0
        _UVCenter_1_Eye_4_Center ("UV Center 1 Eye 4 Center", Vector) = (0.5, 0.5, 0, 0)
        _UVCenter_1_Eye_4_Scale ("UV Center 1 Eye 4 Scale", Vector) = (1, 1, 0, 0)
        _UVCenter_1_Eye_4_Rotation ("UV Center 1 Eye 4 Rotation", Float) = 0
        _UVCenter_2_EyeCount ("UV Center 2 Eye Count", Float) = 2
        _UVCenter_2_UVSource ("UV Center 2 UV Source", Float) = 0
        _UVCenter_2_Eye_1_Center ("UV Center 2 Eye 1 Center", Vector) = (0.25, 0.5, 0, 0)
        _UVCenter_2_Eye_1_Scale ("UV Center 2 Eye 1 Scale", Vector) = (1, 1, 0, 0)
        _UVCenter_2_Eye_1_Rotation ("UV Center 2 Eye 1 Rotation", Float) = 0
        _UVCenter_2_Eye_2_Center ("UV Center 2 Eye 2 Center", Vector) = (0.75, 0.5, 0, 0)
        _UVCenter_2_Eye_2_Scale ("UV Center 2 Eye 2 Scale", Vector) = (1, 1, 0, 0)
        _UVCenter_2_Eye_2_Rotation ("UV Center 2 Eye 2 Rotation", Float) = 0
        _UVCenter_2_Eye_3_Center ("UV Center 2 Eye 3 Center", Vector) = (0.5, 0.5, 0, 0)
        _UVCenter_2_Eye_3_Scale ("UV Center 2 Eye 3 Scale", Vector) = (1, 1, 0, 0)
        _UVCenter_2_Eye_3_Rotation ("UV Center 2 Eye 3 Rotation", Float) = 0
        _UVCenter_2_Eye_4_Center ("UV Center 2 Eye 4 Center", Vector) = (0.5, 0.5, 0, 0)
        _UVCenter_2_Eye_4_Scale ("UV Center 2 Eye 4 Scale", Vector) = (1, 1, 0, 0)
        _UVCenter_2_Eye_4_Rotation ("UV Center 2 Eye 4 Rotation", Float) = 0
        _UVCenter_3_EyeCount ("UV Center 3 Eye Count", Float) = 2
        _UVCenter_3_UVSource ("UV Center 3 UV Source", Float) = 0
        _UVCenter_3_Eye_1_Center ("UV Center 3 Eye 1 Center", Vector) = (0.25, 0.5, 0, 0)
        _UVCenter_3_Eye_1_Scale ("UV Center 3 Eye 1 Scale", Vector) = (1, 1, 0, 0)
        _UVCenter_3_Eye_1_Rotation ("UV Center 3 Eye 1 Rotation", Float) = 0
        _UVCenter_3_Eye_2_Center ("UV Center 3 Eye 2 Center", Vector) = (0.75, 0.5, 0, 0)
        _UVCenter_3_Eye_2_Scale ("UV Center 3 Eye 2 Scale", Vector) = (1, 1, 0, 0)
        _UVCenter_3_Eye_2_Rotation ("UV Center 3 Eye 2 Rotation", Float) = 0
        _UVCenter_3_Eye_3_Center ("UV Center 3 Eye 3 Center", Vector) = (0.5, 0.5, 0, 0)
        _UVCenter_3_Eye_3_Scale ("UV Center 3 Eye 3 Scale", Vector) = (1, 1, 0, 0)
        _UVCenter_3_Eye_3_Rotation ("UV Center 3 Eye 3 Rotation", Float) = 0
        _UVCenter_3_Eye_4_Center ("UV Center 3 Eye 4 Center", Vector) = (0.5, 0.5, 0, 0)
        _UVCenter_3_Eye_4_Scale ("UV Center 3 Eye 4 Scale", Vector) = (1, 1, 0, 0)
        _UVCenter_3_Eye_4_Rotation ("UV Center 3 Eye 4 Rotation", Float) = 0
        _UVCenter_4_EyeCount ("UV Center 4 Eye Count", Float) = 2
        _UVCenter_4_UVSource ("UV Center 4 UV Source", Float) = 0
        _UVCenter_4_Eye_1_Center ("UV Center 4 Eye 1 Center", Vector) = (0.25, 0.5, 0, 0)
        _UVCenter_4_Eye_1_Scale ("UV Center 4 Eye 1 Scale", Vector) = (1, 1, 0, 0)
        _UVCenter_4_Eye_1_Rotation ("UV Center 4 Eye 1 Rotation", Float) = 0
        _UVCenter_4_Eye_2_Center ("UV Center 4 Eye 2 Center", Vector) = (0.75, 0.5, 0, 0)
        _UVCenter_4_Eye_2_Scale ("UV Center 4 Eye 2 Scale", Vector) = (1, 1, 0, 0)
        _UVCenter_4_Eye_2_Rotation ("UV Center 4 Eye 2 Rotation", Float) = 0
        _UVCenter_4_Eye_3_Center ("UV Center 4 Eye 3 Center", Vector) = (0.5, 0.5, 0, 0)
        _UVCenter_4_Eye_3_Scale ("UV Center 4 Eye 3 Scale", Vector) = (1, 1, 0, 0)
        _UVCenter_4_Eye_3_Rotation ("UV Center 4 Eye 3 Rotation", Float) = 0
        _UVCenter_4_Eye_4_Center ("UV Center 4 Eye 4 Center", Vector) = (0.5, 0.5, 0, 0)
        _UVCenter_4_Eye_4_Scale ("UV Center 4 Eye 4 Scale", Vector) = (1, 1, 0, 0)
        _UVCenter_4_Eye_4_Rotation ("UV Center 4 Eye 4 Rotation", Float) = 0

        // Simple Spiral 1
        [ToggleUI] _Simple_1_Enabled ("Simple 1 Enabled", Float) = 0
        [NoScaleOffset] _Simple_1_Texture ("Simple 1 Texture", 2D) = "white" {}
        _Simple_1_Color ("Simple 1 Color", Color) = (1, 1, 1, 1)
        _Simple_1_Opacity ("Simple 1 Opacity", Range(0, 1)) = 1
        _Simple_1_Speed ("Simple 1 Speed", Float) = 1
        _Simple_1_Size ("Simple 1 Size", Float) = 1
        [ToggleUI] _Simple_1_SidewardsGradient ("Simple 1 Sidewards Gradient", Float) = 0
        [ToggleUI] _Simple_1_DontRepeat ("Simple 1 Dont Repeat", Float) = 0
        _Simple_1_Spin ("Simple 1 Spin", Float) = 0
        _Simple_1_UVCenter ("Simple 1 UV Center", Float) = 0
        _Simple_1_Shape_Rotation ("Simple 1 Shape Rotation", Float) = 0
        _Simple_1_Shape_Scale ("Simple 1 Shape Scale", Vector) = (1, 1, 0, 0)
        _Simple_1_Shape_Offset ("Simple 1 Shape Offset", Vector) = (0, 0, 0, 0)
        [ToggleUI] _Simple_1_LogDistance_Enabled ("Simple 1 Log Distance Enabled", Float) = 0
        [ToggleUI] _Simple_1_Shape_Mirrored ("Simple 1 Shape Mirrored", Float) = 0
        _Simple_1_Shape ("Simple 1 Shape", Float) = 0
        _Simple_1_Shape_Segment_A ("Simple 1 Shape Segment A", Vector) = (0, 0, 0, 0)
        _Simple_1_Shape_Segment_B ("Simple 1 Shape Segment B", Vector) = (1, 0, 0, 0)
        _Simple_1_Shape_Polygon_Rounding ("Simple 1 Shape Polygon Rounding", Float) = 0
        _Simple_1_Shape_Polygon_Sides ("Simple 1 Shape Polygon Sides", Float) = 5
        _Simple_1_Shape_Polygon_Thickness ("Simple 1 Shape Polygon Thickness", Float) = 0.1
        _Simple_1_Shape_Spiral_Size ("Simple 1 Shape Spiral Size", Float) = 1
        _Simple_1_Shape_Square_Rounding ("Simple 1 Shape Square Rounding", Float) = 0.1
        [NoScaleOffset] _Simple_1_Distortion_Texture ("Simple 1 Distortion Texture", 2D) = "gray" {}
        _Simple_1_Distortion_Scale ("Simple 1 Distortion Scale", Vector) = (1, 1, 0, 0)
        _Simple_1_Distortion_Offset ("Simple 1 Distortion Offset", Vector) = (0, 0, 0, 0)
        _Simple_1_Distortion_Scroll ("Simple 1 Distortion Scroll", Vector) = (0, 0, 0, 0)
        _Simple_1_Distortion_Rotation ("Simple 1 Distortion Rotation", Float) = 0
        _Simple_1_Distortion_UVType ("Simple 1 Distortion UV Type", Float) = 0
        _Simple_1_Distortion_Intensity ("Simple 1 Distortion Intensity", Float) = 0.1
        _Simple_1_Distortion_Manual ("Simple 1 Distortion Manual", Float) = 0
        [ToggleUI] _Simple_1_Distortion_Enabled ("Simple 1 Distortion Enabled", Float) = 0
        _Simple_1_Split_Crossover ("Simple 1 Split Crossover", Range(0, 1)) = 0.5
        _Simple_1_Split_Repetitions ("Simple 1 Split Repetitions", Float) = 2
        [ToggleUI] _Simple_1_Split_Enabled ("Simple 1 Split Enabled", Float) = 0
        _Simple_1_Pulsing_Speed ("Simple 1 Pulsing Speed", Float) = 1
        _Simple_1_Pulsing_Frequency ("Simple 1 Pulsing Frequency", Float) = 1
        _Simple_1_Pulsing_Intensity ("Simple 1 Pulsing Intensity", Float) = 0.1
        [ToggleUI] _Simple_1_Pulsing_Enabled ("Simple 1 Pulsing Enabled", Float) = 0
        _Simple_1_HSV_Hue_Distance_Shift ("Simple 1 HSV Hue Distance Shift", Float) = 0
        _Simple_1_HSV_Hue_Time_Shift ("Simple 1 HSV Hue Time Shift", Float) = 0
        _Simple_1_HSV_Hue_Repetition_Shift ("Simple 1 HSV Hue Repetition Shift", Range(0, 1)) = 0
        _Simple_1_HSV_Hue_Shift_Manual ("Simple 1 HSV Hue Shift Manual", Float) = 0
        [NoScaleOffset] _Simple_1_HSV_Hue_Texture_Shift_Texture ("Simple 1 HSV Hue Texture Shift Texture", 2D) = "black" {}
        _Simple_1_HSV_Hue_Texture_Shift_Scale ("Simple 1 HSV Hue Texture Shift Scale", Vector) = (1, 1, 0, 0)
        _Simple_1_HSV_Hue_Texture_Shift_Offset ("Simple 1 HSV Hue Texture Shift Offset", Vector) = (0, 0, 0, 0)
        _Simple_1_HSV_Hue_Texture_Shift_Scroll ("Simple 1 HSV Hue Texture Shift Scroll", Vector) = (0, 0, 0, 0)
        _Simple_1_HSV_Hue_Texture_Shift_Rotation ("Simple 1 HSV Hue Texture Shift Rotation", Float) = 0
        _Simple_1_HSV_Hue_Texture_Shift_UVType ("Simple 1 HSV Hue Texture Shift UV Type", Float) = 0
        _Simple_1_HSV_Hue_Texture_Shift_Strength ("Simple 1 HSV Hue Texture Shift Strength", Float) = 1
        [ToggleUI] _Simple_1_HSV_Enabled ("Simple 1 HSV Enabled", Float) = 0
        _Simple_1_Shadowing_Color ("Simple 1 Shadowing Color", Color) = (0, 0, 0, 1)
        _Simple_1_Shadowing_Opacity ("Simple 1 Shadowing Opacity", Range(0, 1)) = 1
        _Simple_1_Shadowing_Start ("Simple 1 Shadowing Start", Range(0, 1)) = 0
        _Simple_1_Shadowing_End ("Simple 1 Shadowing End", Range(0, 1)) = 1
        [ToggleUI] _Simple_1_Shadowing_Inverted ("Simple 1 Shadowing Inverted", Float) = 0
        [ToggleUI] _Simple_1_Shadowing_Enabled ("Simple 1 Shadowing Enabled", Float) = 0
        _Simple_1_Limiting_ByDistance_Position ("Simple 1 Limiting By Distance Position", Float) = 1
        _Simple_1_Limiting_ByDistance_Smoothness ("Simple 1 Limiting By Distance Smoothness", Range(0, 1)) = 0.1
        [ToggleUI] _Simple_1_Limiting_ByDistance_Inverted ("Simple 1 Limiting By Distance Inverted", Float) = 0
        [ToggleUI] _Simple_1_Limiting_Enabled ("Simple 1 Limiting Enabled", Float) = 0
        _Simple_1_YSpeed ("Simple 1 Y Speed", Float) = 0
        _Simple_1_Animation_X_Offset ("Simple 1 Animation X Offset", Float) = 0
        _Simple_1_Animation_Y_Offset ("Simple 1 Animation Y Offset", Float) = 0
        _Simple_1_Advanced_WriteToModulator ("Simple 1 Advanced Write To Modulator", Float) = 0
        [ToggleUI] _Simple_1_Advanced_DontBlend ("Simple 1 Advanced Dont Blend", Float) = 0
        _Simple_1_Blend ("Simple 1 Blend", Float) = 0

        // Simple Spiral 2
        [ToggleUI] _Simple_2_Enabled ("Simple 2 Enabled", Float) = 0
        [NoScaleOffset] _Simple_2_Texture ("Simple 2 Texture", 2D) = "white" {}
        _Simple_2_Color ("Simple 2 Color", Color) = (1, 1, 1, 1)
        _Simple_2_Opacity ("Simple 2 Opacity", Range(0, 1)) = 1
        _Simple_2_Speed ("Simple 2 Speed", Float) = 1
        _Simple_2_Size ("Simple 2 Size", Float) = 1
        [ToggleUI] _Simple_2_SidewardsGradient ("Simple 2 Sidewards Gradient", Float) = 0
        [ToggleUI] _Simple_2_DontRepeat ("Simple 2 Dont Repeat", Float) = 0
        _Simple_2_Spin ("Simple 2 Spin", Float) = 0
        _Simple_2_UVCenter ("Simple 2 UV Center", Float) = 0
        _Simple_2_Shape_Rotation ("Simple 2 Shape Rotation", Float) = 0
        _Simple_2_Shape_Scale ("Simple 2 Shape Scale", Vector) = (1, 1, 0, 0)
        _Simple_2_Shape_Offset ("Simple 2 Shape Offset", Vector) = (0, 0, 0, 0)
        [ToggleUI] _Simple_2_LogDistance_Enabled ("Simple 2 Log Distance Enabled", Float) = 0
        [ToggleUI] _Simple_2_Shape_Mirrored ("Simple 2 Shape Mirrored", Float) = 0
        _Simple_2_Shape ("Simple 2 Shape", Float) = 0
        _Simple_2_Shape_Segment_A ("Simple 2 Shape Segment A", Vector) = (0, 0, 0, 0)
        _Simple_2_Shape_Segment_B ("Simple 2 Shape Segment B", Vector) = (1, 0, 0, 0)
        _Simple_2_Shape_Polygon_Rounding ("Simple 2 Shape Polygon Rounding", Float) = 0
        _Simple_2_Shape_Polygon_Sides ("Simple 2 Shape Polygon Sides", Float) = 5
        _Simple_2_Shape_Polygon_Thickness ("Simple 2 Shape Polygon Thickness", Float) = 0.1
        _Simple_2_Shape_Spiral_Size ("Simple 2 Shape Spiral Size", Float) = 1
        _Simple_2_Shape_Square_Rounding ("Simple 2 Shape Square Rounding", Float) = 0.1
        [NoScaleOffset] _Simple_2_Distortion_Texture ("Simple 2 Distortion Texture", 2D) = "gray" {}
        _Simple_2_Distortion_Scale ("Simple 2 Distortion Scale", Vector) = (1, 1, 0, 0)
        _Simple_2_Distortion_Offset ("Simple 2 Distortion Offset", Vector) = (0, 0, 0, 0)
        _Simple_2_Distortion_Scroll ("Simple 2 Distortion Scroll", Vector) = (0, 0, 0, 0)
        _Simple_2_Distortion_Rotation ("Simple 2 Distortion Rotation", Float) = 0
        _Simple_2_Distortion_UVType ("Simple 2 Distortion UV Type", Float) = 0
        _Simple_2_Distortion_Intensity ("Simple 2 Distortion Intensity", Float) = 0.1
        _Simple_2_Distortion_Manual ("Simple 2 Distortion Manual", Float) = 0
        [ToggleUI] _Simple_2_Distortion_Enabled ("Simple 2 Distortion Enabled", Float) = 0
        _Simple_2_Split_Crossover ("Simple 2 Split Crossover", Range(0, 1)) = 0.5
        _Simple_2_Split_Repetitions ("Simple 2 Split Repetitions", Float) = 2
        [ToggleUI] _Simple_2_Split_Enabled ("Simple 2 Split Enabled", Float) = 0
        _Simple_2_Pulsing_Speed ("Simple 2 Pulsing Speed", Float) = 1
        _Simple_2_Pulsing_Frequency ("Simple 2 Pulsing Frequency", Float) = 1
        _Simple_2_Pulsing_Intensity ("Simple 2 Pulsing Intensity", Float) = 0.1
        [ToggleUI] _Simple_2_Pulsing_Enabled ("Simple 2 Pulsing Enabled", Float) = 0
        _Simple_2_HSV_Hue_Distance_Shift ("Simple 2 HSV Hue Distance Shift", Float) = 0
        _Simple_2_HSV_Hue_Time_Shift ("Simple 2 HSV Hue Time Shift", Float) = 0
        _Simple_2_HSV_Hue_Repetition_Shift ("Simple 2 HSV Hue Repetition Shift", Range(0, 1)) = 0
        _Simple_2_HSV_Hue_Shift_Manual ("Simple 2 HSV Hue Shift Manual", Float) = 0
        [NoScaleOffset] _Simple_2_HSV_Hue_Texture_Shift_Texture ("Simple 2 HSV Hue Texture Shift Texture", 2D) = "black" {}
        _Simple_2_HSV_Hue_Texture_Shift_Scale ("Simple 2 HSV Hue Texture Shift Scale", Vector) = (1, 1, 0, 0)
        _Simple_2_HSV_Hue_Texture_Shift_Offset ("Simple 2 HSV Hue Texture Shift Offset", Vector) = (0, 0, 0, 0)
        _Simple_2_HSV_Hue_Texture_Shift_Scroll ("Simple 2 HSV Hue Texture Shift Scroll", Vector) = (0, 0, 0, 0)
        _Simple_2_HSV_Hue_Texture_Shift_Rotation ("Simple 2 HSV Hue Texture Shift Rotation", Float) = 0
        _Simple_2_HSV_Hue_Texture_Shift_UVType ("Simple 2 HSV Hue Texture Shift UV Type", Float) = 0
        _Simple_2_HSV_Hue_Texture_Shift_Strength ("Simple 2 HSV Hue Texture Shift Strength", Float) = 1
        [ToggleUI] _Simple_2_HSV_Enabled ("Simple 2 HSV Enabled", Float) = 0
        _Simple_2_Shadowing_Color ("Simple 2 Shadowing Color", Color) = (0, 0, 0, 1)
        _Simple_2_Shadowing_Opacity ("Simple 2 Shadowing Opacity", Range(0, 1)) = 1
        _Simple_2_Shadowing_Start ("Simple 2 Shadowing Start", Range(0, 1)) = 0
        _Simple_2_Shadowing_End ("Simple 2 Shadowing End", Range(0, 1)) = 1
        [ToggleUI] _Simple_2_Shadowing_Inverted ("Simple 2 Shadowing Inverted", Float) = 0
        [ToggleUI] _Simple_2_Shadowing_Enabled ("Simple 2 Shadowing Enabled", Float) = 0
        _Simple_2_Limiting_ByDistance_Position ("Simple 2 Limiting By Distance Position", Float) = 1
        _Simple_2_Limiting_ByDistance_Smoothness ("Simple 2 Limiting By Distance Smoothness", Range(0, 1)) = 0.1
        [ToggleUI] _Simple_2_Limiting_ByDistance_Inverted ("Simple 2 Limiting By Distance Inverted", Float) = 0
        [ToggleUI] _Simple_2_Limiting_Enabled ("Simple 2 Limiting Enabled", Float) = 0
        _Simple_2_YSpeed ("Simple 2 Y Speed", Float) = 0
        _Simple_2_Animation_X_Offset ("Simple 2 Animation X Offset", Float) = 0
        _Simple_2_Animation_Y_Offset ("Simple 2 Animation Y Offset", Float) = 0
        _Simple_2_Advanced_WriteToModulator ("Simple 2 Advanced Write To Modulator", Float) = 0
        [ToggleUI] _Simple_2_Advanced_DontBlend ("Simple 2 Advanced Dont Blend", Float) = 0
        _Simple_2_Blend ("Simple 2 Blend", Float) = 0

        // Simple Spiral 3
        [ToggleUI] _Simple_3_Enabled ("Simple 3 Enabled", Float) = 0
        [NoScaleOffset] _Simple_3_Texture ("Simple 3 Texture", 2D) = "white" {}
        _Simple_3_Color ("Simple 3 Color", Color) = (1, 1, 1, 1)
        _Simple_3_Opacity ("Simple 3 Opacity", Range(0, 1)) = 1
        _Simple_3_Speed ("Simple 3 Speed", Float) = 1
        _Simple_3_Size ("Simple 3 Size", Float) = 1
        [ToggleUI] _Simple_3_SidewardsGradient ("Simple 3 Sidewards Gradient", Float) = 0
        [ToggleUI] _Simple_3_DontRepeat ("Simple 3 Dont Repeat", Float) = 0
        _Simple_3_Spin ("Simple 3 Spin", Float) = 0
        _Simple_3_UVCenter ("Simple 3 UV Center", Float) = 0
        _Simple_3_Shape_Rotation ("Simple 3 Shape Rotation", Float) = 0
        _Simple_3_Shape_Scale ("Simple 3 Shape Scale", Vector) = (1, 1, 0, 0)
        _Simple_3_Shape_Offset ("Simple 3 Shape Offset", Vector) = (0, 0, 0, 0)
        [ToggleUI] _Simple_3_LogDistance_Enabled ("Simple 3 Log Distance Enabled", Float) = 0
        [ToggleUI] _Simple_3_Shape_Mirrored ("Simple 3 Shape Mirrored", Float) = 0
        _Simple_3_Shape ("Simple 3 Shape", Float) = 0
        _Simple_3_Shape_Segment_A ("Simple 3 Shape Segment A", Vector) = (0, 0, 0, 0)
        _Simple_3_Shape_Segment_B ("Simple 3 Shape Segment B", Vector) = (1, 0, 0, 0)
        _Simple_3_Shape_Polygon_Rounding ("Simple 3 Shape Polygon Rounding", Float) = 0
        _Simple_3_Shape_Polygon_Sides ("Simple 3 Shape Polygon Sides", Float) = 5
        _Simple_3_Shape_Polygon_Thickness ("Simple 3 Shape Polygon Thickness", Float) = 0.1
        _Simple_3_Shape_Spiral_Size ("Simple 3 Shape Spiral Size", Float) = 1
        _Simple_3_Shape_Square_Rounding ("Simple 3 Shape Square Rounding", Float) = 0.1
        [NoScaleOffset] _Simple_3_Distortion_Texture ("Simple 3 Distortion Texture", 2D) = "gray" {}
        _Simple_3_Distortion_Scale ("Simple 3 Distortion Scale", Vector) = (1, 1, 0, 0)
        _Simple_3_Distortion_Offset ("Simple 3 Distortion Offset", Vector) = (0, 0, 0, 0)
        _Simple_3_Distortion_Scroll ("Simple 3 Distortion Scroll", Vector) = (0, 0, 0, 0)
        _Simple_3_Distortion_Rotation ("Simple 3 Distortion Rotation", Float) = 0
        _Simple_3_Distortion_UVType ("Simple 3 Distortion UV Type", Float) = 0
        _Simple_3_Distortion_Intensity ("Simple 3 Distortion Intensity", Float) = 0.1
        _Simple_3_Distortion_Manual ("Simple 3 Distortion Manual", Float) = 0
        [ToggleUI] _Simple_3_Distortion_Enabled ("Simple 3 Distortion Enabled", Float) = 0
        _Simple_3_Split_Crossover ("Simple 3 Split Crossover", Range(0, 1)) = 0.5
        _Simple_3_Split_Repetitions ("Simple 3 Split Repetitions", Float) = 2
        [ToggleUI] _Simple_3_Split_Enabled ("Simple 3 Split Enabled", Float) = 0
        _Simple_3_Pulsing_Speed ("Simple 3 Pulsing Speed", Float) = 1
        _Simple_3_Pulsing_Frequency ("Simple 3 Pulsing Frequency", Float) = 1
        _Simple_3_Pulsing_Intensity ("Simple 3 Pulsing Intensity", Float) = 0.1
        [ToggleUI] _Simple_3_Pulsing_Enabled ("Simple 3 Pulsing Enabled", Float) = 0
        _Simple_3_HSV_Hue_Distance_Shift ("Simple 3 HSV Hue Distance Shift", Float) = 0
        _Simple_3_HSV_Hue_Time_Shift ("Simple 3 HSV Hue Time Shift", Float) = 0
        _Simple_3_HSV_Hue_Repetition_Shift ("Simple 3 HSV Hue Repetition Shift", Range(0, 1)) = 0
        _Simple_3_HSV_Hue_Shift_Manual ("Simple 3 HSV Hue Shift Manual", Float) = 0
        [NoScaleOffset] _Simple_3_HSV_Hue_Texture_Shift_Texture ("Simple 3 HSV Hue Texture Shift Texture", 2D) = "black" {}
        _Simple_3_HSV_Hue_Texture_Shift_Scale ("Simple 3 HSV Hue Texture Shift Scale", Vector) = (1, 1, 0, 0)
        _Simple_3_HSV_Hue_Texture_Shift_Offset ("Simple 3 HSV Hue Texture Shift Offset", Vector) = (0, 0, 0, 0)
        _Simple_3_HSV_Hue_Texture_Shift_Scroll ("Simple 3 HSV Hue Texture Shift Scroll", Vector) = (0, 0, 0, 0)
        _Simple_3_HSV_Hue_Texture_Shift_Rotation ("Simple 3 HSV Hue Texture Shift Rotation", Float) = 0
        _Simple_3_HSV_Hue_Texture_Shift_UVType ("Simple 3 HSV Hue Texture Shift UV Type", Float) = 0
        _Simple_3_HSV_Hue_Texture_Shift_Strength ("Simple 3 HSV Hue Texture Shift Strength", Float) = 1
        [ToggleUI] _Simple_3_HSV_Enabled ("Simple 3 HSV Enabled", Float) = 0
        _Simple_3_Shadowing_Color ("Simple 3 Shadowing Color", Color) = (0, 0, 0, 1)
        _Simple_3_Shadowing_Opacity ("Simple 3 Shadowing Opacity", Range(0, 1)) = 1
        _Simple_3_Shadowing_Start ("Simple 3 Shadowing Start", Range(0, 1)) = 0
        _Simple_3_Shadowing_End ("Simple 3 Shadowing End", Range(0, 1)) = 1
        [ToggleUI] _Simple_3_Shadowing_Inverted ("Simple 3 Shadowing Inverted", Float) = 0
        [ToggleUI] _Simple_3_Shadowing_Enabled ("Simple 3 Shadowing Enabled", Float) = 0
        _Simple_3_Limiting_ByDistance_Position ("Simple 3 Limiting By Distance Position", Float) = 1
        _Simple_3_Limiting_ByDistance_Smoothness ("Simple 3 Limiting By Distance Smoothness", Range(0, 1)) = 0.1
        [ToggleUI] _Simple_3_Limiting_ByDistance_Inverted ("Simple 3 Limiting By Distance Inverted", Float) = 0
        [ToggleUI] _Simple_3_Limiting_Enabled ("Simple 3 Limiting Enabled", Float) = 0
        _Simple_3_YSpeed ("Simple 3 Y Speed", Float) = 0
        _Simple_3_Animation_X_Offset ("Simple 3 Animation X Offset", Float) = 0
        _Simple_3_Animation_Y_Offset ("Simple 3 Animation Y Offset", Float) = 0
        _Simple_3_Advanced_WriteToModulator ("Simple 3 Advanced Write To Modulator", Float) = 0
        [ToggleUI] _Simple_3_Advanced_DontBlend ("Simple 3 Advanced Dont Blend", Float) = 0
        _Simple_3_Blend ("Simple 3 Blend", Float) = 0

        // Log Spiral 1
        [ToggleUI] _Log_1_Enabled ("Log 1 Enabled", Float) = 0
        [NoScaleOffset] _Log_1_Texture ("Log 1 Texture", 2D) = "white" {}
        _Log_1_Color ("Log 1 Color", Color) = (1, 1, 1, 1)
        _Log_1_Opacity ("Log 1 Opacity", Range(0, 1)) = 1
        _Log_1_Speed ("Log 1 Speed", Float) = 1
        _Log_1_SpiralCount ("Log 1 Spiral Count", Float) = 4
        _Log_1_Size ("Log 1 Size", Float) = 1
        [ToggleUI] _Log_1_RepeatMirrored ("Log 1 Repeat Mirrored", Float) = 0
        _Log_1_UVCenter ("Log 1 UV Center", Float) = 0
        _Log_1_Shape_Rotation ("Log 1 Shape Rotation", Float) = 0
        _Log_1_Shape_Scale ("Log 1 Shape Scale", Vector) = (1, 1, 0, 0)
        _Log_1_Shape_Offset ("Log 1 Shape Offset", Vector) = (0, 0, 0, 0)
        [ToggleUI] _Log_1_Shape_Mirrored ("Log 1 Shape Mirrored", Float) = 0
        _Log_1_Shape ("Log 1 Shape", Float) = 0
        _Log_1_Shape_Square_Rounding ("Log 1 Shape Square Rounding", Float) = 0.1
        [NoScaleOffset] _Log_1_Distortion_Texture ("Log 1 Distortion Texture", 2D) = "gray" {}
        _Log_1_Distortion_Scale ("Log 1 Distortion Scale", Vector) = (1, 1, 0, 0)
        _Log_1_Distortion_Offset ("Log 1 Distortion Offset", Vector) = (0, 0, 0, 0)
        _Log_1_Distortion_Scroll ("Log 1 Distortion Scroll", Vector) = (0, 0, 0, 0)
        _Log_1_Distortion_Rotation ("Log 1 Distortion Rotation", Float) = 0
        _Log_1_Distortion_UVType ("Log 1 Distortion UV Type", Float) = 0
        _Log_1_Distortion_Intensity ("Log 1 Distortion Intensity", Float) = 0.1
        _Log_1_Distortion_Manual ("Log 1 Distortion Manual", Float) = 0
        [ToggleUI] _Log_1_Distortion_Enabled ("Log 1 Distortion Enabled", Float) = 0
        _Log_1_Pulsing_Speed ("Log 1 Pulsing Speed", Float) = 1
        _Log_1_Pulsing_Frequency ("Log 1 Pulsing Frequency", Float) = 1
        _Log_1_Pulsing_Amplitude ("Log 1 Pulsing Amplitude", Float) = 0.1
        [ToggleUI] _Log_1_Pulsing_Logarithmic ("Log 1 Pulsing Logarithmic", Float) = 0
        [ToggleUI] _Log_1_Pulsing_Enabled ("Log 1 Pulsing Enabled", Float) = 0
        _Log_1_HSV_Hue_LogDistance_Shift ("Log 1 HSV Hue Log Distance Shift", Float) = 0
        _Log_1_HSV_Hue_ConstantLogDistance_Shift ("Log 1 HSV Hue Constant Log Distance Shift", Float) = 0
        _Log_1_HSV_Hue_ConstantDistance_Shift ("Log 1 HSV Hue Constant Distance Shift", Float) = 0
        _Log_1_HSV_Hue_Time_Shift ("Log 1 HSV Hue Time Shift", Float) = 0
        _Log_1_HSV_Hue_Spin_Shift ("Log 1 HSV Hue Spin Shift", Float) = 0
        _Log_1_HSV_Hue_Shift_Manual ("Log 1 HSV Hue Shift Manual", Float) = 0
        [NoScaleOffset] _Log_1_HSV_Hue_Texture_Shift_Texture ("Log 1 HSV Hue Texture Shift Texture", 2D) = "black" {}
        _Log_1_HSV_Hue_Texture_Shift_Scale ("Log 1 HSV Hue Texture Shift Scale", Vector) = (1, 1, 0, 0)
        _Log_1_HSV_Hue_Texture_Shift_Offset ("Log 1 HSV Hue Texture Shift Offset", Vector) = (0, 0, 0, 0)
        _Log_1_HSV_Hue_Texture_Shift_Scroll ("Log 1 HSV Hue Texture Shift Scroll", Vector) = (0, 0, 0, 0)
        _Log_1_HSV_Hue_Texture_Shift_Rotation ("Log 1 HSV Hue Texture Shift Rotation", Float) = 0
        _Log_1_HSV_Hue_Texture_Shift_UVType ("Log 1 HSV Hue Texture Shift UV Type", Float) = 0
        _Log_1_HSV_Hue_Texture_Shift_Strength ("Log 1 HSV Hue Texture Shift Strength", Float) = 1
        [ToggleUI] _Log_1_HSV_Enabled ("Log 1 HSV Enabled", Float) = 0
        _Log_1_Shadowing_Color ("Log 1 Shadowing Color", Color) = (0, 0, 0, 1)
        _Log_1_Shadowing_Opacity ("Log 1 Shadowing Opacity", Range(0, 1)) = 1
        _Log_1_Shadowing_Start ("Log 1 Shadowing Start", Range(0, 1)) = 0
        _Log_1_Shadowing_End ("Log 1 Shadowing End", Range(0, 1)) = 1
        [ToggleUI] _Log_1_Shadowing_Inverted ("Log 1 Shadowing Inverted", Float) = 0
        [ToggleUI] _Log_1_Shadowing_Enabled ("Log 1 Shadowing Enabled", Float) = 0
        _Log_1_Limiting_ByDistance_Position ("Log 1 Limiting By Distance Position", Float) = 1
        _Log_1_Limiting_ByDistance_Smoothness ("Log 1 Limiting By Distance Smoothness", Range(0, 1)) = 0.1
        [ToggleUI] _Log_1_Limiting_ByDistance_Inverted ("Log 1 Limiting By Distance Inverted", Float) = 0
        [ToggleUI] _Log_1_Limiting_Enabled ("Log 1 Limiting Enabled", Float) = 0
        _Log_1_Animation_X_Offset ("Log 1 Animation X Offset", Float) = 0
        _Log_1_Advanced_WriteToModulator ("Log 1 Advanced Write To Modulator", Float) = 0
        [ToggleUI] _Log_1_Advanced_DontBlend ("Log 1 Advanced Dont Blend", Float) = 0
        _Log_1_Blend ("Log 1 Blend", Float) = 0

        // Log Spiral 2
        [ToggleUI] _Log_2_Enabled ("Log 2 Enabled", Float) = 0
        [NoScaleOffset] _Log_2_Texture ("Log 2 Texture", 2D) = "white" {}
        _Log_2_Color ("Log 2 Color", Color) = (1, 1, 1, 1)
        _Log_2_Opacity ("Log 2 Opacity", Range(0, 1)) = 1
        _Log_2_Speed ("Log 2 Speed", Float) = 1
        _Log_2_SpiralCount ("Log 2 Spiral Count", Float) = 4
        _Log_2_Size ("Log 2 Size", Float) = 1
        [ToggleUI] _Log_2_RepeatMirrored ("Log 2 Repeat Mirrored", Float) = 0
        _Log_2_UVCenter ("Log 2 UV Center", Float) = 0
        _Log_2_Shape_Rotation ("Log 2 Shape Rotation", Float) = 0
        _Log_2_Shape_Scale ("Log 2 Shape Scale", Vector) = (1, 1, 0, 0)
        _Log_2_Shape_Offset ("Log 2 Shape Offset", Vector) = (0, 0, 0, 0)
        [ToggleUI] _Log_2_Shape_Mirrored ("Log 2 Shape Mirrored", Float) = 0
        _Log_2_Shape ("Log 2 Shape", Float) = 0
        _Log_2_Shape_Square_Rounding ("Log 2 Shape Square Rounding", Float) = 0.1
        [NoScaleOffset] _Log_2_Distortion_Texture ("Log 2 Distortion Texture", 2D) = "gray" {}
        _Log_2_Distortion_Scale ("Log 2 Distortion Scale", Vector) = (1, 1, 0, 0)
        _Log_2_Distortion_Offset ("Log 2 Distortion Offset", Vector) = (0, 0, 0, 0)
        _Log_2_Distortion_Scroll ("Log 2 Distortion Scroll", Vector) = (0, 0, 0, 0)
        _Log_2_Distortion_Rotation ("Log 2 Distortion Rotation", Float) = 0
        _Log_2_Distortion_UVType ("Log 2 Distortion UV Type", Float) = 0
        _Log_2_Distortion_Intensity ("Log 2 Distortion Intensity", Float) = 0.1
        _Log_2_Distortion_Manual ("Log 2 Distortion Manual", Float) = 0
        [ToggleUI] _Log_2_Distortion_Enabled ("Log 2 Distortion Enabled", Float) = 0
        _Log_2_Pulsing_Speed ("Log 2 Pulsing Speed", Float) = 1
        _Log_2_Pulsing_Frequency ("Log 2 Pulsing Frequency", Float) = 1
        _Log_2_Pulsing_Amplitude ("Log 2 Pulsing Amplitude", Float) = 0.1
        [ToggleUI] _Log_2_Pulsing_Logarithmic ("Log 2 Pulsing Logarithmic", Float) = 0
        [ToggleUI] _Log_2_Pulsing_Enabled ("Log 2 Pulsing Enabled", Float) = 0
        _Log_2_HSV_Hue_LogDistance_Shift ("Log 2 HSV Hue Log Distance Shift", Float) = 0
        _Log_2_HSV_Hue_ConstantLogDistance_Shift ("Log 2 HSV Hue Constant Log Distance Shift", Float) = 0
        _Log_2_HSV_Hue_ConstantDistance_Shift ("Log 2 HSV Hue Constant Distance Shift", Float) = 0
        _Log_2_HSV_Hue_Time_Shift ("Log 2 HSV Hue Time Shift", Float) = 0
        _Log_2_HSV_Hue_Spin_Shift ("Log 2 HSV Hue Spin Shift", Float) = 0
        _Log_2_HSV_Hue_Shift_Manual ("Log 2 HSV Hue Shift Manual", Float) = 0
        [NoScaleOffset] _Log_2_HSV_Hue_Texture_Shift_Texture ("Log 2 HSV Hue Texture Shift Texture", 2D) = "black" {}
        _Log_2_HSV_Hue_Texture_Shift_Scale ("Log 2 HSV Hue Texture Shift Scale", Vector) = (1, 1, 0, 0)
        _Log_2_HSV_Hue_Texture_Shift_Offset ("Log 2 HSV Hue Texture Shift Offset", Vector) = (0, 0, 0, 0)
        _Log_2_HSV_Hue_Texture_Shift_Scroll ("Log 2 HSV Hue Texture Shift Scroll", Vector) = (0, 0, 0, 0)
        _Log_2_HSV_Hue_Texture_Shift_Rotation ("Log 2 HSV Hue Texture Shift Rotation", Float) = 0
        _Log_2_HSV_Hue_Texture_Shift_UVType ("Log 2 HSV Hue Texture Shift UV Type", Float) = 0
        _Log_2_HSV_Hue_Texture_Shift_Strength ("Log 2 HSV Hue Texture Shift Strength", Float) = 1
        [ToggleUI] _Log_2_HSV_Enabled ("Log 2 HSV Enabled", Float) = 0
        _Log_2_Shadowing_Color ("Log 2 Shadowing Color", Color) = (0, 0, 0, 1)
        _Log_2_Shadowing_Opacity ("Log 2 Shadowing Opacity", Range(0, 1)) = 1
        _Log_2_Shadowing_Start ("Log 2 Shadowing Start", Range(0, 1)) = 0
        _Log_2_Shadowing_End ("Log 2 Shadowing End", Range(0, 1)) = 1
        [ToggleUI] _Log_2_Shadowing_Inverted ("Log 2 Shadowing Inverted", Float) = 0
        [ToggleUI] _Log_2_Shadowing_Enabled ("Log 2 Shadowing Enabled", Float) = 0
        _Log_2_Limiting_ByDistance_Position ("Log 2 Limiting By Distance Position", Float) = 1
        _Log_2_Limiting_ByDistance_Smoothness ("Log 2 Limiting By Distance Smoothness", Range(0, 1)) = 0.1
        [ToggleUI] _Log_2_Limiting_ByDistance_Inverted ("Log 2 Limiting By Distance Inverted", Float) = 0
        [ToggleUI] _Log_2_Limiting_Enabled ("Log 2 Limiting Enabled", Float) = 0
        _Log_2_Animation_X_Offset ("Log 2 Animation X Offset", Float) = 0
        _Log_2_Advanced_WriteToModulator ("Log 2 Advanced Write To Modulator", Float) = 0
        [ToggleUI] _Log_2_Advanced_DontBlend ("Log 2 Advanced Dont Blend", Float) = 0
        _Log_2_Blend ("Log 2 Blend", Float) = 0

        // Log Spiral 3
        [ToggleUI] _Log_3_Enabled ("Log 3 Enabled", Float) = 0
        [NoScaleOffset] _Log_3_Texture ("Log 3 Texture", 2D) = "white" {}
        _Log_3_Color ("Log 3 Color", Color) = (1, 1, 1, 1)
        _Log_3_Opacity ("Log 3 Opacity", Range(0, 1)) = 1
        _Log_3_Speed ("Log 3 Speed", Float) = 1
        _Log_3_SpiralCount ("Log 3 Spiral Count", Float) = 4
        _Log_3_Size ("Log 3 Size", Float) = 1
        [ToggleUI] _Log_3_RepeatMirrored ("Log 3 Repeat Mirrored", Float) = 0
        _Log_3_UVCenter ("Log 3 UV Center", Float) = 0
        _Log_3_Shape_Rotation ("Log 3 Shape Rotation", Float) = 0
        _Log_3_Shape_Scale ("Log 3 Shape Scale", Vector) = (1, 1, 0, 0)
        _Log_3_Shape_Offset ("Log 3 Shape Offset", Vector) = (0, 0, 0, 0)
        [ToggleUI] _Log_3_Shape_Mirrored ("Log 3 Shape Mirrored", Float) = 0
        _Log_3_Shape ("Log 3 Shape", Float) = 0
        _Log_3_Shape_Square_Rounding ("Log 3 Shape Square Rounding", Float) = 0.1
        [NoScaleOffset] _Log_3_Distortion_Texture ("Log 3 Distortion Texture", 2D) = "gray" {}
        _Log_3_Distortion_Scale ("Log 3 Distortion Scale", Vector) = (1, 1, 0, 0)
        _Log_3_Distortion_Offset ("Log 3 Distortion Offset", Vector) = (0, 0, 0, 0)
        _Log_3_Distortion_Scroll ("Log 3 Distortion Scroll", Vector) = (0, 0, 0, 0)
        _Log_3_Distortion_Rotation ("Log 3 Distortion Rotation", Float) = 0
        _Log_3_Distortion_UVType ("Log 3 Distortion UV Type", Float) = 0
        _Log_3_Distortion_Intensity ("Log 3 Distortion Intensity", Float) = 0.1
        _Log_3_Distortion_Manual ("Log 3 Distortion Manual", Float) = 0
        [ToggleUI] _Log_3_Distortion_Enabled ("Log 3 Distortion Enabled", Float) = 0
        _Log_3_Pulsing_Speed ("Log 3 Pulsing Speed", Float) = 1
        _Log_3_Pulsing_Frequency ("Log 3 Pulsing Frequency", Float) = 1
        _Log_3_Pulsing_Amplitude ("Log 3 Pulsing Amplitude", Float) = 0.1
        [ToggleUI] _Log_3_Pulsing_Logarithmic ("Log 3 Pulsing Logarithmic", Float) = 0
        [ToggleUI] _Log_3_Pulsing_Enabled ("Log 3 Pulsing Enabled", Float) = 0
        _Log_3_HSV_Hue_LogDistance_Shift ("Log 3 HSV Hue Log Distance Shift", Float) = 0
        _Log_3_HSV_Hue_ConstantLogDistance_Shift ("Log 3 HSV Hue Constant Log Distance Shift", Float) = 0
        _Log_3_HSV_Hue_ConstantDistance_Shift ("Log 3 HSV Hue Constant Distance Shift", Float) = 0
        _Log_3_HSV_Hue_Time_Shift ("Log 3 HSV Hue Time Shift", Float) = 0
        _Log_3_HSV_Hue_Spin_Shift ("Log 3 HSV Hue Spin Shift", Float) = 0
        _Log_3_HSV_Hue_Shift_Manual ("Log 3 HSV Hue Shift Manual", Float) = 0
        [NoScaleOffset] _Log_3_HSV_Hue_Texture_Shift_Texture ("Log 3 HSV Hue Texture Shift Texture", 2D) = "black" {}
        _Log_3_HSV_Hue_Texture_Shift_Scale ("Log 3 HSV Hue Texture Shift Scale", Vector) = (1, 1, 0, 0)
        _Log_3_HSV_Hue_Texture_Shift_Offset ("Log 3 HSV Hue Texture Shift Offset", Vector) = (0, 0, 0, 0)
        _Log_3_HSV_Hue_Texture_Shift_Scroll ("Log 3 HSV Hue Texture Shift Scroll", Vector) = (0, 0, 0, 0)
        _Log_3_HSV_Hue_Texture_Shift_Rotation ("Log 3 HSV Hue Texture Shift Rotation", Float) = 0
        _Log_3_HSV_Hue_Texture_Shift_UVType ("Log 3 HSV Hue Texture Shift UV Type", Float) = 0
        _Log_3_HSV_Hue_Texture_Shift_Strength ("Log 3 HSV Hue Texture Shift Strength", Float) = 1
        [ToggleUI] _Log_3_HSV_Enabled ("Log 3 HSV Enabled", Float) = 0
        _Log_3_Shadowing_Color ("Log 3 Shadowing Color", Color) = (0, 0, 0, 1)
        _Log_3_Shadowing_Opacity ("Log 3 Shadowing Opacity", Range(0, 1)) = 1
        _Log_3_Shadowing_Start ("Log 3 Shadowing Start", Range(0, 1)) = 0
        _Log_3_Shadowing_End ("Log 3 Shadowing End", Range(0, 1)) = 1
        [ToggleUI] _Log_3_Shadowing_Inverted ("Log 3 Shadowing Inverted", Float) = 0
        [ToggleUI] _Log_3_Shadowing_Enabled ("Log 3 Shadowing Enabled", Float) = 0
        _Log_3_Limiting_ByDistance_Position ("Log 3 Limiting By Distance Position", Float) = 1
        _Log_3_Limiting_ByDistance_Smoothness ("Log 3 Limiting By Distance Smoothness", Range(0, 1)) = 0.1
        [ToggleUI] _Log_3_Limiting_ByDistance_Inverted ("Log 3 Limiting By Distance Inverted", Float) = 0
        [ToggleUI] _Log_3_Limiting_Enabled ("Log 3 Limiting Enabled", Float) = 0
        _Log_3_Animation_X_Offset ("Log 3 Animation X Offset", Float) = 0
        _Log_3_Advanced_WriteToModulator ("Log 3 Advanced Write To Modulator", Float) = 0
        [ToggleUI] _Log_3_Advanced_DontBlend ("Log 3 Advanced Dont Blend", Float) = 0
        _Log_3_Blend ("Log 3 Blend", Float) = 0

        // Polar Spiral 1
        [ToggleUI] _Polar_1_Enabled ("Polar 1 Enabled", Float) = 0
        [NoScaleOffset] _Polar_1_Texture ("Polar 1 Texture", 2D) = "white" {}
        _Polar_1_Color ("Polar 1 Color", Color) = (1, 1, 1, 1)
        _Polar_1_Opacity ("Polar 1 Opacity", Range(0, 1)) = 1
        _Polar_1_Speed ("Polar 1 Speed", Float) = 1
        _Polar_1_UVCenter ("Polar 1 UV Center", Float) = 0
        _Polar_1_PolarLength_Multiply ("Polar 1 Polar Length Multiply", Float) = 1
        _Polar_1_PolarAngle_Multiply ("Polar 1 Polar Angle Multiply", Float) = 1
        _Polar_1_PolarLength_Offset ("Polar 1 Polar Length Offset", Float) = 0
        _Polar_1_PolarAngle_Offset ("Polar 1 Polar Angle Offset", Float) = 0
        _Polar_1_Rotation_X ("Polar 1 Rotation X", Float) = 0
        _Polar_1_Rotation_Y ("Polar 1 Rotation Y", Float) = 0
        _Polar_1_Offset_X ("Polar 1 Offset X", Float) = 0
        _Polar_1_Offset_Y ("Polar 1 Offset Y", Float) = 0
        _Polar_1_Shape_Rotation ("Polar 1 Shape Rotation", Float) = 0
        _Polar_1_Shape_Scale ("Polar 1 Shape Scale", Vector) = (1, 1, 0, 0)
        _Polar_1_Shape_Offset ("Polar 1 Shape Offset", Vector) = (0, 0, 0, 0)
        [ToggleUI] _Polar_1_LogDistance_Enabled ("Polar 1 Log Distance Enabled", Float) = 0
        [ToggleUI] _Polar_1_Shape_Mirrored ("Polar 1 Shape Mirrored", Float) = 0
        _Polar_1_Shape ("Polar 1 Shape", Float) = 0
        _Polar_1_Shape_Segment_A ("Polar 1 Shape Segment A", Vector) = (0, 0, 0, 0)
        _Polar_1_Shape_Segment_B ("Polar 1 Shape Segment B", Vector) = (1, 0, 0, 0)
        _Polar_1_Shape_Polygon_Rounding ("Polar 1 Shape Polygon Rounding", Float) = 0
        _Polar_1_Shape_Polygon_Sides ("Polar 1 Shape Polygon Sides", Float) = 5
        _Polar_1_Shape_Polygon_Thickness ("Polar 1 Shape Polygon Thickness", Float) = 0.1
        _Polar_1_Shape_Spiral_Size ("Polar 1 Shape Spiral Size", Float) = 1
        _Polar_1_Shape_Square_Rounding ("Polar 1 Shape Square Rounding", Float) = 0.1
        [NoScaleOffset] _Polar_1_Distortion_Texture ("Polar 1 Distortion Texture", 2D) = "gray" {}
        _Polar_1_Distortion_Scale ("Polar 1 Distortion Scale", Vector) = (1, 1, 0, 0)
        _Polar_1_Distortion_Offset ("Polar 1 Distortion Offset", Vector) = (0, 0, 0, 0)
        _Polar_1_Distortion_Scroll ("Polar 1 Distortion Scroll", Vector) = (0, 0, 0, 0)
        _Polar_1_Distortion_Rotation ("Polar 1 Distortion Rotation", Float) = 0
        _Polar_1_Distortion_UVType ("Polar 1 Distortion UV Type", Float) = 0
        _Polar_1_Distortion_Intensity ("Polar 1 Distortion Intensity", Float) = 0.1
        _Polar_1_Distortion_Manual ("Polar 1 Distortion Manual", Float) = 0
        [ToggleUI] _Polar_1_Distortion_Enabled ("Polar 1 Distortion Enabled", Float) = 0
        _Polar_1_HSV_Hue_Shift_Distance ("Polar 1 HSV Hue Shift Distance", Float) = 0
        _Polar_1_HSV_Hue_Shift_Time ("Polar 1 HSV Hue Shift Time", Float) = 0
        _Polar_1_HSV_Hue_Shift_Polar_Distance ("Polar 1 HSV Hue Shift Polar Distance", Float) = 0
        _Polar_1_HSV_Hue_Shift_Polar_Angle ("Polar 1 HSV Hue Shift Polar Angle", Float) = 0
        _Polar_1_HSV_Hue_Shift_Manual ("Polar 1 HSV Hue Shift Manual", Float) = 0
        [NoScaleOffset] _Polar_1_HSV_Hue_Texture_Shift_Texture ("Polar 1 HSV Hue Texture Shift Texture", 2D) = "black" {}
        _Polar_1_HSV_Hue_Texture_Shift_Scale ("Polar 1 HSV Hue Texture Shift Scale", Vector) = (1, 1, 0, 0)
        _Polar_1_HSV_Hue_Texture_Shift_Offset ("Polar 1 HSV Hue Texture Shift Offset", Vector) = (0, 0, 0, 0)
        _Polar_1_HSV_Hue_Texture_Shift_Scroll ("Polar 1 HSV Hue Texture Shift Scroll", Vector) = (0, 0, 0, 0)
        _Polar_1_HSV_Hue_Texture_Shift_Rotation ("Polar 1 HSV Hue Texture Shift Rotation", Float) = 0
        _Polar_1_HSV_Hue_Texture_Shift_UVType ("Polar 1 HSV Hue Texture Shift UV Type", Float) = 0
        _Polar_1_HSV_Hue_Texture_Shift_Strength ("Polar 1 HSV Hue Texture Shift Strength", Float) = 1
        [ToggleUI] _Polar_1_HSV_Enabled ("Polar 1 HSV Enabled", Float) = 0
        _Polar_1_Limiting_ByDistance_Position ("Polar 1 Limiting By Distance Position", Float) = 1
        _Polar_1_Limiting_ByDistance_Smoothness ("Polar 1 Limiting By Distance Smoothness", Range(0, 1)) = 0.1
        [ToggleUI] _Polar_1_Limiting_ByDistance_Inverted ("Polar 1 Limiting By Distance Inverted", Float) = 0
        [ToggleUI] _Polar_1_Limiting_Enabled ("Polar 1 Limiting Enabled", Float) = 0
        [ToggleUI] _Polar_1_Legacy_Enabled ("Polar 1 Legacy Enabled", Float) = 0
        _Polar_1_Legacy_Size ("Polar 1 Legacy Size", Float) = 1
        _Polar_1_Advanced_WriteToModulator ("Polar 1 Advanced Write To Modulator", Float) = 0
        [ToggleUI] _Polar_1_Advanced_DontBlend ("Polar 1 Advanced Dont Blend", Float) = 0
        _Polar_1_Blend ("Polar 1 Blend", Float) = 0

        // Polar Spiral 2
        [ToggleUI] _Polar_2_Enabled ("Polar 2 Enabled", Float) = 0
        [NoScaleOffset] _Polar_2_Texture ("Polar 2 Texture", 2D) = "white" {}
        _Polar_2_Color ("Polar 2 Color", Color) = (1, 1, 1, 1)
        _Polar_2_Opacity ("Polar 2 Opacity", Range(0, 1)) = 1
        _Polar_2_Speed ("Polar 2 Speed", Float) = 1
        _Polar_2_UVCenter ("Polar 2 UV Center", Float) = 0
        _Polar_2_PolarLength_Multiply ("Polar 2 Polar Length Multiply", Float) = 1
        _Polar_2_PolarAngle_Multiply ("Polar 2 Polar Angle Multiply", Float) = 1
        _Polar_2_PolarLength_Offset ("Polar 2 Polar Length Offset", Float) = 0
        _Polar_2_PolarAngle_Offset ("Polar 2 Polar Angle Offset", Float) = 0
        _Polar_2_Rotation_X ("Polar 2 Rotation X", Float) = 0
        _Polar_2_Rotation_Y ("Polar 2 Rotation Y", Float) = 0
        _Polar_2_Offset_X ("Polar 2 Offset X", Float) = 0
        _Polar_2_Offset_Y ("Polar 2 Offset Y", Float) = 0
        _Polar_2_Shape_Rotation ("Polar 2 Shape Rotation", Float) = 0
        _Polar_2_Shape_Scale ("Polar 2 Shape Scale", Vector) = (1, 1, 0, 0)
        _Polar_2_Shape_Offset ("Polar 2 Shape Offset", Vector) = (0, 0, 0, 0)
        [ToggleUI] _Polar_2_LogDistance_Enabled ("Polar 2 Log Distance Enabled", Float) = 0
        [ToggleUI] _Polar_2_Shape_Mirrored ("Polar 2 Shape Mirrored", Float) = 0
        _Polar_2_Shape ("Polar 2 Shape", Float) = 0
        _Polar_2_Shape_Segment_A ("Polar 2 Shape Segment A", Vector) = (0, 0, 0, 0)
        _Polar_2_Shape_Segment_B ("Polar 2 Shape Segment B", Vector) = (1, 0, 0, 0)
        _Polar_2_Shape_Polygon_Rounding ("Polar 2 Shape Polygon Rounding", Float) = 0
        _Polar_2_Shape_Polygon_Sides ("Polar 2 Shape Polygon Sides", Float) = 5
        _Polar_2_Shape_Polygon_Thickness ("Polar 2 Shape Polygon Thickness", Float) = 0.1
        _Polar_2_Shape_Spiral_Size ("Polar 2 Shape Spiral Size", Float) = 1
        _Polar_2_Shape_Square_Rounding ("Polar 2 Shape Square Rounding", Float) = 0.1
        [NoScaleOffset] _Polar_2_Distortion_Texture ("Polar 2 Distortion Texture", 2D) = "gray" {}
        _Polar_2_Distortion_Scale ("Polar 2 Distortion Scale", Vector) = (1, 1, 0, 0)
        _Polar_2_Distortion_Offset ("Polar 2 Distortion Offset", Vector) = (0, 0, 0, 0)
        _Polar_2_Distortion_Scroll ("Polar 2 Distortion Scroll", Vector) = (0, 0, 0, 0)
        _Polar_2_Distortion_Rotation ("Polar 2 Distortion Rotation", Float) = 0
        _Polar_2_Distortion_UVType ("Polar 2 Distortion UV Type", Float) = 0
        _Polar_2_Distortion_Intensity ("Polar 2 Distortion Intensity", Float) = 0.1
        _Polar_2_Distortion_Manual ("Polar 2 Distortion Manual", Float) = 0
        [ToggleUI] _Polar_2_Distortion_Enabled ("Polar 2 Distortion Enabled", Float) = 0
        _Polar_2_HSV_Hue_Shift_Distance ("Polar 2 HSV Hue Shift Distance", Float) = 0
        _Polar_2_HSV_Hue_Shift_Time ("Polar 2 HSV Hue Shift Time", Float) = 0
        _Polar_2_HSV_Hue_Shift_Polar_Distance ("Polar 2 HSV Hue Shift Polar Distance", Float) = 0
        _Polar_2_HSV_Hue_Shift_Polar_Angle ("Polar 2 HSV Hue Shift Polar Angle", Float) = 0
        _Polar_2_HSV_Hue_Shift_Manual ("Polar 2 HSV Hue Shift Manual", Float) = 0
        [NoScaleOffset] _Polar_2_HSV_Hue_Texture_Shift_Texture ("Polar 2 HSV Hue Texture Shift Texture", 2D) = "black" {}
        _Polar_2_HSV_Hue_Texture_Shift_Scale ("Polar 2 HSV Hue Texture Shift Scale", Vector) = (1, 1, 0, 0)
        _Polar_2_HSV_Hue_Texture_Shift_Offset ("Polar 2 HSV Hue Texture Shift Offset", Vector) = (0, 0, 0, 0)
        _Polar_2_HSV_Hue_Texture_Shift_Scroll ("Polar 2 HSV Hue Texture Shift Scroll", Vector) = (0, 0, 0, 0)
        _Polar_2_HSV_Hue_Texture_Shift_Rotation ("Polar 2 HSV Hue Texture Shift Rotation", Float) = 0
        _Polar_2_HSV_Hue_Texture_Shift_UVType ("Polar 2 HSV Hue Texture Shift UV Type", Float) = 0
        _Polar_2_HSV_Hue_Texture_Shift_Strength ("Polar 2 HSV Hue Texture Shift Strength", Float) = 1
        [ToggleUI] _Polar_2_HSV_Enabled ("Polar 2 HSV Enabled", Float) = 0
        _Polar_2_Limiting_ByDistance_Position ("Polar 2 Limiting By Distance Position", Float) = 1
        _Polar_2_Limiting_ByDistance_Smoothness ("Polar 2 Limiting By Distance Smoothness", Range(0, 1)) = 0.1
        [ToggleUI] _Polar_2_Limiting_ByDistance_Inverted ("Polar 2 Limiting By Distance Inverted", Float) = 0
        [ToggleUI] _Polar_2_Limiting_Enabled ("Polar 2 Limiting Enabled", Float) = 0
        [ToggleUI] _Polar_2_Legacy_Enabled ("Polar 2 Legacy Enabled", Float) = 0
        _Polar_2_Legacy_Size ("Polar 2 Legacy Size", Float) = 1
        _Polar_2_Advanced_WriteToModulator ("Polar 2 Advanced Write To Modulator", Float) = 0
        [ToggleUI] _Polar_2_Advanced_DontBlend ("Polar 2 Advanced Dont Blend", Float) = 0
        _Polar_2_Blend ("Polar 2 Blend", Float) = 0

        // Polar Spiral 3
        [ToggleUI] _Polar_3_Enabled ("Polar 3 Enabled", Float) = 0
        [NoScaleOffset] _Polar_3_Texture ("Polar 3 Texture", 2D) = "white" {}
        _Polar_3_Color ("Polar 3 Color", Color) = (1, 1, 1, 1)
        _Polar_3_Opacity ("Polar 3 Opacity", Range(0, 1)) = 1
        _Polar_3_Speed ("Polar 3 Speed", Float) = 1
        _Polar_3_UVCenter ("Polar 3 UV Center", Float) = 0
        _Polar_3_PolarLength_Multiply ("Polar 3 Polar Length Multiply", Float) = 1
        _Polar_3_PolarAngle_Multiply ("Polar 3 Polar Angle Multiply", Float) = 1
        _Polar_3_PolarLength_Offset ("Polar 3 Polar Length Offset", Float) = 0
        _Polar_3_PolarAngle_Offset ("Polar 3 Polar Angle Offset", Float) = 0
        _Polar_3_Rotation_X ("Polar 3 Rotation X", Float) = 0
        _Polar_3_Rotation_Y ("Polar 3 Rotation Y", Float) = 0
        _Polar_3_Offset_X ("Polar 3 Offset X", Float) = 0
        _Polar_3_Offset_Y ("Polar 3 Offset Y", Float) = 0
        _Polar_3_Shape_Rotation ("Polar 3 Shape Rotation", Float) = 0
        _Polar_3_Shape_Scale ("Polar 3 Shape Scale", Vector) = (1, 1, 0, 0)
        _Polar_3_Shape_Offset ("Polar 3 Shape Offset", Vector) = (0, 0, 0, 0)
        [ToggleUI] _Polar_3_LogDistance_Enabled ("Polar 3 Log Distance Enabled", Float) = 0
        [ToggleUI] _Polar_3_Shape_Mirrored ("Polar 3 Shape Mirrored", Float) = 0
        _Polar_3_Shape ("Polar 3 Shape", Float) = 0
        _Polar_3_Shape_Segment_A ("Polar 3 Shape Segment A", Vector) = (0, 0, 0, 0)
        _Polar_3_Shape_Segment_B ("Polar 3 Shape Segment B", Vector) = (1, 0, 0, 0)
        _Polar_3_Shape_Polygon_Rounding ("Polar 3 Shape Polygon Rounding", Float) = 0
        _Polar_3_Shape_Polygon_Sides ("Polar 3 Shape Polygon Sides", Float) = 5
        _Polar_3_Shape_Polygon_Thickness ("Polar 3 Shape Polygon Thickness", Float) = 0.1
        _Polar_3_Shape_Spiral_Size ("Polar 3 Shape Spiral Size", Float) = 1
        _Polar_3_Shape_Square_Rounding ("Polar 3 Shape Square Rounding", Float) = 0.1
        [NoScaleOffset] _Polar_3_Distortion_Texture ("Polar 3 Distortion Texture", 2D) = "gray" {}
        _Polar_3_Distortion_Scale ("Polar 3 Distortion Scale", Vector) = (1, 1, 0, 0)
        _Polar_3_Distortion_Offset ("Polar 3 Distortion Offset", Vector) = (0, 0, 0, 0)
        _Polar_3_Distortion_Scroll ("Polar 3 Distortion Scroll", Vector) = (0, 0, 0, 0)
        _Polar_3_Distortion_Rotation ("Polar 3 Distortion Rotation", Float) = 0
        _Polar_3_Distortion_UVType ("Polar 3 Distortion UV Type", Float) = 0
        _Polar_3_Distortion_Intensity ("Polar 3 Distortion Intensity", Float) = 0.1
        _Polar_3_Distortion_Manual ("Polar 3 Distortion Manual", Float) = 0
        [ToggleUI] _Polar_3_Distortion_Enabled ("Polar 3 Distortion Enabled", Float) = 0
        _Polar_3_HSV_Hue_Shift_Distance ("Polar 3 HSV Hue Shift Distance", Float) = 0
        _Polar_3_HSV_Hue_Shift_Time ("Polar 3 HSV Hue Shift Time", Float) = 0
        _Polar_3_HSV_Hue_Shift_Polar_Distance ("Polar 3 HSV Hue Shift Polar Distance", Float) = 0
        _Polar_3_HSV_Hue_Shift_Polar_Angle ("Polar 3 HSV Hue Shift Polar Angle", Float) = 0
        _Polar_3_HSV_Hue_Shift_Manual ("Polar 3 HSV Hue Shift Manual", Float) = 0
        [NoScaleOffset] _Polar_3_HSV_Hue_Texture_Shift_Texture ("Polar 3 HSV Hue Texture Shift Texture", 2D) = "black" {}
        _Polar_3_HSV_Hue_Texture_Shift_Scale ("Polar 3 HSV Hue Texture Shift Scale", Vector) = (1, 1, 0, 0)
        _Polar_3_HSV_Hue_Texture_Shift_Offset ("Polar 3 HSV Hue Texture Shift Offset", Vector) = (0, 0, 0, 0)
        _Polar_3_HSV_Hue_Texture_Shift_Scroll ("Polar 3 HSV Hue Texture Shift Scroll", Vector) = (0, 0, 0, 0)
        _Polar_3_HSV_Hue_Texture_Shift_Rotation ("Polar 3 HSV Hue Texture Shift Rotation", Float) = 0
        _Polar_3_HSV_Hue_Texture_Shift_UVType ("Polar 3 HSV Hue Texture Shift UV Type", Float) = 0
        _Polar_3_HSV_Hue_Texture_Shift_Strength ("Polar 3 HSV Hue Texture Shift Strength", Float) = 1
        [ToggleUI] _Polar_3_HSV_Enabled ("Polar 3 HSV Enabled", Float) = 0
        _Polar_3_Limiting_ByDistance_Position ("Polar 3 Limiting By Distance Position", Float) = 1
        _Polar_3_Limiting_ByDistance_Smoothness ("Polar 3 Limiting By Distance Smoothness", Range(0, 1)) = 0.1
        [ToggleUI] _Polar_3_Limiting_ByDistance_Inverted ("Polar 3 Limiting By Distance Inverted", Float) = 0
        [ToggleUI] _Polar_3_Limiting_Enabled ("Polar 3 Limiting Enabled", Float) = 0
        [ToggleUI] _Polar_3_Legacy_Enabled ("Polar 3 Legacy Enabled", Float) = 0
        _Polar_3_Legacy_Size ("Polar 3 Legacy Size", Float) = 1
        _Polar_3_Advanced_WriteToModulator ("Polar 3 Advanced Write To Modulator", Float) = 0
        [ToggleUI] _Polar_3_Advanced_DontBlend ("Polar 3 Advanced Dont Blend", Float) = 0
        _Polar_3_Blend ("Polar 3 Blend", Float) = 0

        // Decal Textures
        [ToggleUI] _Decal_1_Enabled ("Decal 1 Enabled", Float) = 0
        [NoScaleOffset] _Decal_1_Texture ("Decal 1 Texture", 2D) = "white" {}
        _Decal_1_Color ("Decal 1 Tint", Color) = (1, 1, 1, 1)
        _Decal_1_UVSource ("Decal 1 UV Source", Float) = 0
        _Decal_1_Scale ("Decal 1 Scale", Vector) = (1, 1, 0, 0)
        _Decal_1_Offset ("Decal 1 Offset", Vector) = (0, 0, 0, 0)

        // Vignettes
        [ToggleUI] _Vignette_1_Enabled ("Vignette 1 Enabled", Float) = 0
        _Vignette_1_Color ("Vignette 1 Color", Color) = (0, 0, 0, 1)
        _Vignette_1_Radius ("Vignette 1 Radius", Float) = 1
        _Vignette_1_Smoothness ("Vignette 1 Smoothness", Range(0, 1)) = 0.5

        // Overlay Textures
        [ToggleUI] _Overlay_1_Enabled ("Overlay 1 Enabled", Float) = 0
        [NoScaleOffset] _Overlay_1_Texture ("Overlay 1 Texture", 2D) = "white" {}
        _Overlay_1_Color ("Overlay 1 Tint", Color) = (1, 1, 1, 1)
        _Overlay_1_UVSource ("Overlay 1 UV Source", Float) = 0
        _Overlay_1_Opacity ("Overlay 1 Opacity", Range(0, 1)) = 1

        // Lighting
        [ToggleUI] _Lighting_Enabled ("Lighting Enabled", Float) = 0
        _Lighting_Metallic ("Lighting Metallic", Range(0, 1)) = 0
        _Lighting_Roughness ("Lighting Roughness", Range(0, 1)) = 0.5
        _Lighting_Reflectance ("Lighting Reflectance", Range(0, 1)) = 0.5
        [ToggleUI] _Lighting_GSAA_Enabled ("Lighting GSAA Enabled", Float) = 0
        _Lighting_Emissive_Amount ("Lighting Emissive Amount", Float) = 0
        _Lighting_Diffuse_Amount ("Lighting Diffuse Amount", Float) = 1
        _Lighting_Specular_Amount ("Lighting Specular Amount", Float) = 1
        _Lighting_Indirect_Diffuse_Amount ("Lighting Indirect Diffuse Amount", Float) = 1
        _Lighting_Indirect_Specular_Amount ("Lighting Indirect Specular Amount", Float) = 1
        [NoScaleOffset] _Lighting_Map_Normal_1_Texture ("Lighting Map Normal 1 Texture", 2D) = "bump" {}
        _Lighting_Map_Normal_1_Texture_UVSource ("Lighting Map Normal 1 Texture UV Source", Float) = 0
        _Lighting_Map_Normal_1_Texture_Scale ("Lighting Map Normal 1 Texture Scale", Vector) = (1, 1, 0, 0)
        _Lighting_Map_Normal_1_Texture_Offset ("Lighting Map Normal 1 Texture Offset", Vector) = (0, 0, 0, 0)
        _Lighting_Map_Normal_1_Texture_Scroll ("Lighting Map Normal 1 Texture Scroll", Vector) = (0, 0, 0, 0)
        _Lighting_Map_Normal_1_Texture_Rotation ("Lighting Map Normal 1 Texture Rotation", Float) = 0
        _Lighting_Map_Normal_1_Intensity ("Lighting Map Normal 1 Intensity", Range(0, 1)) = 1
        [NoScaleOffset] _Lighting_Map_Metallic_1_Texture ("Lighting Map Metallic 1 Texture", 2D) = "white" {}
        _Lighting_Map_Metallic_1_Texture_UVSource ("Lighting Map Metallic 1 Texture UV Source", Float) = 0
        _Lighting_Map_Metallic_1_Texture_Scale ("Lighting Map Metallic 1 Texture Scale", Vector) = (1, 1, 0, 0)
        _Lighting_Map_Metallic_1_Texture_Offset ("Lighting Map Metallic 1 Texture Offset", Vector) = (0, 0, 0, 0)
        _Lighting_Map_Metallic_1_Texture_Scroll ("Lighting Map Metallic 1 Texture Scroll", Vector) = (0, 0, 0, 0)
        _Lighting_Map_Metallic_1_Texture_Rotation ("Lighting Map Metallic 1 Texture Rotation", Float) = 0
        [NoScaleOffset] _Lighting_Map_Roughness_1_Texture ("Lighting Map Roughness 1 Texture", 2D) = "white" {}
        _Lighting_Map_Roughness_1_Texture_UVSource ("Lighting Map Roughness 1 Texture UV Source", Float) = 0
        _Lighting_Map_Roughness_1_Texture_Scale ("Lighting Map Roughness 1 Texture Scale", Vector) = (1, 1, 0, 0)
        _Lighting_Map_Roughness_1_Texture_Offset ("Lighting Map Roughness 1 Texture Offset", Vector) = (0, 0, 0, 0)
        _Lighting_Map_Roughness_1_Texture_Scroll ("Lighting Map Roughness 1 Texture Scroll", Vector) = (0, 0, 0, 0)
        _Lighting_Map_Roughness_1_Texture_Rotation ("Lighting Map Roughness 1 Texture Rotation", Float) = 0
        _Lighting_ClearCoat_Roughness ("Lighting Clear Coat Roughness", Range(0, 1)) = 0.1
        _Lighting_ClearCoat_Amount ("Lighting Clear Coat Amount", Range(0, 1)) = 1
        [ToggleUI] _Lighting_ClearCoat_Enabled ("Lighting Clear Coat Enabled", Float) = 0
        _Lighting_Specular_OverrideRoughness_Value ("Lighting Specular Override Roughness Value", Range(0, 1)) = 0.5
        [ToggleUI] _Lighting_Specular_OverrideRoughness_Enabled ("Lighting Specular Override Roughness Enabled", Float) = 0
        [ToggleUI] _Lighting_OverrideDirectionalLight_UseAsFallback ("Lighting Override Directional Light Use As Fallback", Float) = 0
        [HDR] _Lighting_OverrideDirectionalLight_Color ("Lighting Override Directional Light Color", Color) = (1, 1, 1, 1)
        _Lighting_OverrideDirectionalLight_Direction ("Lighting Override Directional Light Direction", Vector) = (0, 1, 0, 0)
        [ToggleUI] _Lighting_OverrideDirectionalLight_Enabled ("Lighting Override Directional Light Enabled", Float) = 0

        // Special Effects
        [ToggleUI] _SpecialFX_DistanceColorFade_Enabled ("Distance Color Fade", Float) = 0
        [HDR] _SpecialFX_DistanceColorFade_Color ("Distance Fade Color", Color) = (0, 0, 0, 1)
        _SpecialFX_DistanceColorFade_Start ("Distance Fade Start", Float) = 1
        _SpecialFX_DistanceColorFade_End ("Distance Fade End", Float) = 3
        [ToggleUI] _SpecialFX_Matcap_1_Enabled ("Matcap 1", Float) = 0
        [NoScaleOffset] _SpecialFX_Matcap_1_Texture ("Matcap 1 Texture", 2D) = "white" {}
        _SpecialFX_Matcap_1_Intensity ("Matcap 1 Intensity", Range(0, 1)) = 1

        // Fallback (VRCFallback tag and its textures)
        _Fallback_Shader ("Fallback Shader", Float) = 0
        _Fallback_RenderType ("Fallback Render Type", Float) = 0
        _Fallback_CullType ("Fallback Cull Type", Float) = 0
        _MainTex ("Fallback Main Color", 2D) = "white" {}
        _EmissionMap ("Fallback Emission", 2D) = "black" {}
        [Normal] _BumpMap ("Fallback Normal", 2D) = "bump" {}
        _Glossiness ("Fallback Glossiness", Range(0, 1)) = 0.5
        _Metallic ("Fallback Metallic", Range(0, 1)) = 0

        // Rendering & Advanced
        [ToggleUI] _Advanced_PerceptualColorShift_Enabled ("Perceptual Color Shifting", Float) = 0
        [ToggleUI] _TouchReactivity_Compatibility_Enabled ("Touch Reactivity Compatibility", Float) = 0
        [ToggleUI] _DisableInterpolatorOptimization ("Disable Interpolator Optimization", Float) = 0
        [Enum(UnityEngine.Rendering.CullMode)] _Cull_Mode ("Cull Mode", Float) = 2
        [Enum(UnityEngine.Rendering.BlendMode)] _Blend_Source ("Source Blend", Float) = 1
        [Enum(UnityEngine.Rendering.BlendMode)] _Blend_Destination ("Destination Blend", Float) = 0
        [Enum(UnityEngine.Rendering.CompareFunction)] _Z_Test ("Depth Test Mode", Float) = 4
        [Enum(Off, 0, On, 1)] _Z_Write ("Write Depth", Float) = 1

        // Stencil
        _Stencil_Mode ("Stencil Mode", Float) = 0
        [IntRange] _Stencil_Ref ("Stencil Reference", Range(0, 255)) = 0
        [IntRange] _Stencil_ReadMask ("Stencil Read Mask", Range(0, 255)) = 255
        [IntRange] _Stencil_WriteMask ("Stencil Write Mask", Range(0, 255)) = 255
        [Enum(UnityEngine.Rendering.CompareFunction)] _Stencil_Normal_Comparison ("Stencil Normal Comparison", Float) = 8
        [Enum(UnityEngine.Rendering.StencilOp)] _Stencil_Normal_Pass ("Stencil Normal Pass", Float) = 0
        [Enum(UnityEngine.Rendering.StencilOp)] _Stencil_Normal_Fail ("Stencil Normal Fail", Float) = 0
        [Enum(UnityEngine.Rendering.StencilOp)] _Stencil_Normal_ZFail ("Stencil Normal Z Fail", Float) = 0
        [Enum(UnityEngine.Rendering.CompareFunction)] _Stencil_Back_Comparison ("Stencil Back Comparison", Float) = 8
        [Enum(UnityEngine.Rendering.StencilOp)] _Stencil_Back_Pass ("Stencil Back Pass", Float) = 0
        [Enum(UnityEngine.Rendering.StencilOp)] _Stencil_Back_Fail ("Stencil Back Fail", Float) = 0
        [Enum(UnityEngine.Rendering.StencilOp)] _Stencil_Back_ZFail ("Stencil Back Z Fail", Float) = 0
        [Enum(UnityEngine.Rendering.CompareFunction)] _Stencil_Front_Comparison ("Stencil Front Comparison", Float) = 8
        [Enum(UnityEngine.Rendering.StencilOp)] _Stencil_Front_Pass ("Stencil Front Pass", Float) = 0
        [Enum(UnityEngine.Rendering.StencilOp)] _Stencil_Front_Fail ("Stencil Front Fail", Float) = 0
        [Enum(UnityEngine.Rendering.StencilOp)] _Stencil_Front_ZFail ("Stencil Front Z Fail", Float) = 0
    }
    SubShader {
        Tags { "HypnoShaderType" = "Base" "RenderType" = "Opaque" "Queue" = "Geometry" "VRCFallback" = "Standard" }
        Pass {
            // Locking keeps one of the two stencil blocks, chosen by _Stencil_Mode.
            /*STENCIL NORMAL MARKER START*/
            Stencil {
                Ref [_Stencil_Ref]
                ReadMask [_Stencil_ReadMask]
                WriteMask [_Stencil_WriteMask]
                Comp [_Stencil_Normal_Comparison]
                Pass [_Stencil_Normal_Pass]
                Fail [_Stencil_Normal_Fail]
                ZFail [_Stencil_Normal_ZFail]
            }
            /*STENCIL NORMAL MARKER END*/
            /*STENCIL FRONT BACK MARKER START*/
            Stencil {
                Ref [_Stencil_Ref]
                ReadMask [_Stencil_ReadMask]
                WriteMask [_Stencil_WriteMask]
                CompBack [_Stencil_Back_Comparison]
                PassBack [_Stencil_Back_Pass]
                FailBack [_Stencil_Back_Fail]
                ZFailBack [_Stencil_Back_ZFail]
                CompFront [_Stencil_Front_Comparison]
                PassFront [_Stencil_Front_Pass]
                FailFront [_Stencil_Front_Fail]
                ZFailFront [_Stencil_Front_ZFail]
            }
            /*STENCIL FRONT BACK MARKER END*/
            ZWrite [_Z_Write]
            ZTest [_Z_Test]
            Blend [_Blend_Source] [_Blend_Destination]
            Cull [_Cull_Mode]

            CGPROGRAM
            #pragma vertex hypno_vert
            #pragma fragment hypno_frag
            #pragma target 3.0
            /* SCRIPT_COMPILATION_ERROR_HEADER_BLOCK_START */
            // Only in the unlocked shader: locking removes this block.
            #define HYPNO_UNLOCKED
            /* SCRIPT_COMPILATION_ERROR_HEADER_BLOCK_END */
            /* LOCKED_SHADER_HEADER_BLOCK
            #define HYPNO_LOCKED
            LOCKED_SHADER_HEADER_BLOCK */
            #define HYPNO_VARIANT_BASE
            // Locking replaces the next line with one #define per material value.
            #define NOT_BAKED
            #include "Packages/gay.shader.hypno/Shaders/Hypno_Core.cginc"
            ENDCG
        }
    }
    CustomEditor "Ralsatix.Shader_Editor_Hypno"
}
