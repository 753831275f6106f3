/*
 * Holds the help texts of the material inspector, one static Docs entry per section or property,
 * each with a title, a body and a popup size. An entry draws itself through content. That method
 * sets up the UI styles and then lays out the title and the body with EditorGUILayout, so it only
 * works during an editor GUI pass. The entries are shared, mutable class instances: anything that
 * changes a field, such as the popup growing size.y, changes it for every caller. Docs.none is the
 * one entry that stands for "no docs".
 */
using UnityEditor;
using UnityEngine;

namespace Ralsatix {
    /// <summary>
    /// One entry of the property documentation, shown by Documentation_Popup when the docs button
    /// beside a property is clicked. A class, so the popup can grow size.y on the shared entry.
    /// Callers draw no docs button for Docs.none or null.
    /// </summary>
    public class Docs {
        /// <summary>
        /// Titles are not unique. "Color Gradient", "Shape", "Roughness" and "Rotation" each title
        /// more than one entry. Code that must tell entries apart has to compare the objects, not
        /// the titles.
        /// </summary>
        public string title;
        /// <summary>
        /// Several bodies contain &lt;b&gt; tags. content draws the body with UI.rich_wrap_label,
        /// so the tags show as bold only while that style renders rich text; otherwise they appear
        /// as literal text.
        /// </summary>
        public string text;
        /// <summary>
        /// No constructor takes a size, so each entry starts at 400 by 120. The entries are static
        /// and shared, so a height grown onto one stays with it for every later opening, for as
        /// long as the static fields live.
        /// </summary>
        public Vector2 size = new Vector2(400, 120);

        /// <summary>
        /// Neither argument is checked. A null title or text is stored as given and passed on
        /// unchanged to EditorGUILayout.LabelField by content.
        /// </summary>
        public Docs(string title, string text) {
            this.title = title;
            this.text = text;
        }

        /// <summary>
        /// Lays out two labels in the current EditorGUILayout pass, so it can only be called from
        /// editor GUI code. UI.init_styles runs first so that the two UI styles read on the
        /// following lines are set up, even when no Editor_Context has been built yet
        /// (build_context also calls init_styles).
        /// </summary>
        public void content() {
            UI.init_styles();
            EditorGUILayout.LabelField(title, UI.docs_header_label);
            EditorGUILayout.LabelField(text, UI.rich_wrap_label);
        }

        /// <summary>
        /// Docs does not override Equals, so a check against none matches this instance only. A
        /// fresh Docs("", "") with the same empty texts still counts as a real entry. The field is
        /// not readonly, so assigning it would change which object means "no docs".
        /// </summary>
        public static Docs none = new Docs("", "");

        // Sections
        public static Docs QUICK_SETUP = new Docs("Quick Setup", "Places the spirals on your avatar: apply an avatar preset, or set each eye's UV center, scale and rotation by hand (<b>Pick</b> opens a picker). Presets can be saved, copied and pasted.");
        /// <summary>
        /// These two share the subject of UV centers but not their text. UV_CENTER_ADVANCED_MODE
        /// describes the mode as a whole, and UV_CENTER describes the per-spiral choice between
        /// Config 1-4 and Advanced.
        /// </summary>
        public static Docs UV_CENTER_ADVANCED_MODE = new Docs("UV Center Advanced Mode", "Lets each spiral choose its UV center config (Config 1-4), or <b>Advanced</b>, which splits the UV into eyes with a lookup texture.");
        public static Docs UV_CENTER = new Docs("UV Center", "Which UV center config the spiral is centered on: Config 1-4 from Quick Setup, or Advanced.");
        public static Docs EYE_COUNT = new Docs("Eye Count", "How many eyes (1-4) this UV center config places spirals on.");
        public static Docs EYE_CENTER = new Docs("Center", "The UV point at the middle of this eye, about where the pupil is. <b>Pick</b> opens the UV Center Picker to click it on the mesh's UV map.");
        public static Docs EYE_SCALE = new Docs("Scale", "The spiral's size on this eye, about the pupil's size. Unequal X and Y fix squished rings; a negative X mirrors the eye.");
        public static Docs EYE_ROTATION = new Docs("Rotation", "Turns the spiral on this eye, so the calibration's up and right arrows point the right way.");
        /// <summary>
        /// Whether the Focus or Screenspace DLC is present is decided by DLC_Info.has_dlc. It
        /// searches the loaded assemblies for BelreNo.Version or RenmeTec.Version, and this text
        /// does not change that check.
        /// </summary>
        public static Docs FOCUS = new Docs("Focus", "Settings of the Focus DLC, which makes the spiral always face the viewer. Put the material on the 'Focus Mesh' from the DLC's folder.");
        public static Docs FOCUS_DRAW_IN_FRONT_OF_EVERYTHING = new Docs("Draw in Front of Everything", "Draws the focus over everything else and changes the recommended render state. Used by the stencil setups that cover or reveal your avatar.");
        public static Docs SCREENSPACE = new Docs("Screenspace", "Settings of the Screenspace DLC, which covers the viewer's screen with the spiral. Put the material on the default Unity cube or quad.");
        public static Docs SPIRALS = new Docs("Spirals", "The spiral layers: three each of simple, log and polar spirals. Group 1 (log, polar, simple) is blended first, then groups 2 and 3.");
        public static Docs DECAL_TEXTURES = new Docs("Decal Textures", "Textures placed like decals at the UV centers, so one small texture covers every eye. Blended after the spirals.");
        public static Docs VIGNETTES = new Docs("Vignettes", "Vignettes 1-3, blended after the decals and before the overlay textures.");
        public static Docs OVERLAY_TEXTURES = new Docs("Overlay Textures", "Textures over the whole UV space, blended after the vignettes. Put your normal eye texture in one and animate its opacity to fade it in and out.");
        /// <summary>
        /// The "Normal variant only" in this text is a description only; nothing in Docs enforces
        /// it.
        /// </summary>
        public static Docs LIGHTING = new Docs("Lighting", "Lights the material like a surface: metallic, roughness, emission, maps, clearcoat and light overrides. Normal variant only.");
        public static Docs SPECIAL_FX = new Docs("Special Effects", "Effects applied to the whole material, such as the dissolve effect.");
        public static Docs FALLBACK = new Docs("Fallback", "Sets the VRCFallback tag: the simple shader, render mode and culling used where this shader can't be shown, and its textures. <b>Hidden</b> shows nothing.");
        public static Docs RENDERING = new Docs("Rendering & Advanced", "Culling, blending, depth testing and stencils, the RenderType tag, touch reactivity compatibility and interpolator options.");

        // Material
        public static Docs LOCKING = new Docs("Locking", "Writes the material's values into an optimized shader of its own; <b>highly</b> recommended. A locked material can't be edited until unlocked, and only properties marked animated can change.");
        /// <summary>
        /// The DLC requirement stated here corresponds to DLC_Info.has_dlc. That method returns
        /// false when no loaded assembly has the DLC's Version type, and it caches the search after
        /// the first call.
        /// </summary>
        public static Docs VARIANT = new Docs("Variant", "Switches the material between the Normal, Focus and Screenspace shaders. Focus and Screenspace need their DLC imported.");
        /// <summary>
        /// build_context reads _RenderingMode as a float, casts it through int to Rendering_Mode,
        /// and uses opaque when the property is missing. For example, a stored 2.0 becomes the
        /// third enum value.
        /// </summary>
        public static Docs DOCS_RENDERING_MODE = new Docs("Rendering Mode", "Opaque, Dithered Transparency, Cutout Transparency or Transparent; a change re-evaluates the recommended render state. With Focus or Screenspace prefer Dithered Transparency.");
        public static Docs CUTOFF = new Docs("Cutout Alpha Threshold", "In cutout mode, pixels whose alpha is below this value are not drawn.");
        public static Docs DITHER_HIGH_RES = new Docs("High Resolution Dither", "Uses a finer dither pattern for Dithered Transparency.");
        public static Docs PERCEPTUAL_COLOR_SHIFTING = new Docs("Perceptual Color Shifting", "Shifts hues in a perceptual color space, so brightness stays even as the hue changes.");
        public static Docs STENCIL_MODE = new Docs("Stencil Mode", "<b>Simple</b> uses one set of stencil ops for both faces. <b>Front & Back Faces</b> sets each face apart and only takes effect once the material is locked.");
        public static Docs TOUCH_REACTIVITY_COMPATIBILITY = new Docs("Touch Reactivity Compatibility", "Makes the material work with touch reactive (goo) shaders. Changes the recommended render state.");
        public static Docs DISABLE_INTERPOLATOR_OPTIMIZATION = new Docs("Disable Interpolator Optimization", "Locking normally keeps only the UV channels and data the material uses. Turn this on to keep them all.");

        // Spiral layers
        public static Docs SIMPLE_SPIRAL = new Docs("Simple Spiral", "A spiral layer made of a color gradient repeated from the center, with shape, distortion, split, pulsing, color shift, shadowing and limiting.");
        public static Docs LOG_SPIRAL = new Docs("Log Spiral", "A logarithmic spiral layer with arms, its own shape, distortion, pulsing, color shift, shadowing and limiting.");
        public static Docs POLAR = new Docs("Polar Spiral", "A spiral layer whose gradient is mapped in polar coordinates (length and angle around the center).");
        /// <summary>
        /// The three gradient entries have the same title and nearly the same body, but they are
        /// separate objects. Editing the text of one, or a popup growing the size of one, leaves
        /// the other two as they are.
        /// </summary>
        public static Docs SIMPLE_GRADIENT = new Docs("Color Gradient", "The gradient texture that colors the simple spiral. <b>Edit Gradient</b> opens the gradient editor.");
        public static Docs LOG_GRADIENT = new Docs("Color Gradient", "The gradient texture that colors the log spiral. <b>Edit Gradient</b> opens the gradient editor.");
        public static Docs POLAR_GRADIENT = new Docs("Color Gradient", "The gradient texture that colors the polar spiral. <b>Edit Gradient</b> opens the gradient editor.");
        public static Docs SPIRAL_COLOR = new Docs("Tint", "A color the spiral's gradient is tinted with.");
        public static Docs SPIRAL_OPACITY = new Docs("Opacity", "How opaque the spiral is when blended over the layers below.");
        public static Docs SPIRAL_SPEED = new Docs("Speed", "How fast the spiral moves.");
        public static Docs SPIRAL_SIZE = new Docs("Size", "The scale of the spiral's repetitions.");
        public static Docs LOG_SPIRAL_COUNT = new Docs("Spiral Count", "The number of spiral arms.");
        /// <summary>
        /// SIDEWARDS_GRADIENT and SPIN each describe the other's visibility. The rule itself must
        /// be kept by the code that draws these properties, and both texts need changing together
        /// if that rule changes.
        /// </summary>
        public static Docs SIDEWARDS_GRADIENT = new Docs("Sidewards Gradient", "Runs the gradient sideways instead of outward from the center. Spin is hidden while this is on.");
        public static Docs DONT_REPEAT = new Docs("Don't Repeat", "Draws the gradient once instead of repeating it.");
        public static Docs SPIN = new Docs("Spin", "How much the spiral twists around its center. Only used while Sidewards Gradient is off.");
        public static Docs MIRROR_GRADIENT = new Docs("Mirror Gradient", "Mirrors every other repetition of the gradient, so it runs back and forth.");

        // Shape
        public static Docs SHAPE = new Docs("Shape", "The shape the spiral follows, with its rotation, scale, offset and mirroring.");
        public static Docs SHAPE_ROTATION = new Docs("Rotation", "Rotates the shape.");
        public static Docs SHAPE_SCALE = new Docs("Scale", "Scales the shape on X and Y; unequal values stretch it.");
        public static Docs SHAPE_OFFSET = new Docs("Offset", "Moves the shape away from the center.");
        public static Docs SHAPE_MIRRORED = new Docs("Mirror", "Mirrors the shape.");
        public static Docs SHAPE_TUNNEL = new Docs("Tunnel", "Uses the log of the distance to the center, so the rings shrink toward it like a tunnel.");
        /// <summary>
        /// METRIC_SHAPES lists three shapes and SDF_SHAPES lists seven. The lists are plain text,
        /// so a shape added to or removed from the shader's options must be edited here by hand.
        /// </summary>
        public static Docs METRIC_SHAPES = new Docs("Shape", "Circular, Square or Rounded Square.");
        public static Docs SDF_SHAPES = new Docs("Shape", "Circular, Line Segment, Polygon, Heart, Spiral, Square or Rounded Square. Some shapes have extra settings below.");
        public static Docs SEGMENT_SHAPE_START = new Docs("Start", "The start point of the line segment.");
        public static Docs SEGMENT_SHAPE_END = new Docs("End", "The end point of the line segment.");
        public static Docs POLYGON_SHAPE_ROUNDING = new Docs("Rounding", "How round the polygon's corners are.");
        public static Docs POLYGON_SHAPE_SIDES = new Docs("Side Count", "The number of sides of the polygon.");
        public static Docs POLYGON_SHAPE_THICKNESS = new Docs("Thickness", "The thickness of the polygon.");
        public static Docs SPIRAL_SHAPE_SIZE = new Docs("Size", "The size of the spiral shape.");
        public static Docs SQUARE_SHAPE_ROUNDING = new Docs("Rounding", "How round the square's corners are.");

        // Polar settings
        public static Docs POLAR_SETTINGS = new Docs("Polar Settings", "How the polar coordinates are scaled, offset and rotated. Always active.");
        public static Docs POLAR_LENGTH_MULTIPLY = new Docs("Polar Length Multiply", "Multiplies the polar length (distance from the center).");
        public static Docs POLAR_ANGLE_MULTIPLY = new Docs("Polar Angle Multiply", "Multiplies the polar angle, repeating the gradient more often around the center.");
        public static Docs POLAR_LENGTH_OFFSET = new Docs("Polar Length Offset", "Adds to the polar length, moving the gradient in or out.");
        public static Docs POLAR_ANGLE_OFFSET = new Docs("Polar Angle Offset", "Adds to the polar angle, turning the gradient around the center.");
        public static Docs POLAR_X_ROTATION_OFFSET = new Docs("X Rotation Offset", "Offsets the rotation on X.");
        public static Docs POLAR_Y_ROTATION_OFFSET = new Docs("Y Rotation Offset", "Offsets the rotation on Y.");
        public static Docs POLAR_X_OFFSET = new Docs("X Offset", "Moves the polar spiral on X.");
        public static Docs POLAR_Y_OFFSET = new Docs("Y Offset", "Moves the polar spiral on Y.");
        public static Docs POLAR_LEGACY = new Docs("Legacy Mode", "Uses the older polar mapping, sized by Legacy Size.");
        public static Docs POLAR_LEGACY_SIZE = new Docs("Legacy Size", "The spiral's size in Legacy Mode.");

        // Distortion and textures
        public static Docs DISTORTION = new Docs("Distortion", "Distorts the spiral with a texture and a manual amount, both under this section's toggle.");
        public static Docs DISTORTION_TEXTURE = new Docs("Distortion", "The texture that drives the distortion.");
        public static Docs DISTORTION_TEXTURE_STRENGTH = new Docs("Strength", "How strongly the distortion texture bends the spiral.");
        public static Docs DISTORTION_MANUAL = new Docs("Manual", "A distortion amount set by hand, apart from the texture.");
        public static Docs BLEND_MODE = new Docs("Blend Mode", "How this layer is blended over the layers below it: Standard, Add, Multiply, Difference or Subtract.");
        /// <summary>
        /// The text names eight UV maps, UV0 to UV7. A different count in the shader's UV source
        /// option would make this text wrong without any error.
        /// </summary>
        public static Docs UV_SOURCE = new Docs("UV Source", "Which of the mesh's UV maps (UV0 to UV7) this is read from.");
        public static Docs TEXTURE_SCALE = new Docs("Scale", "Scales the texture on X and Y.");
        public static Docs TEXTURE_OFFSET = new Docs("Offset", "Moves the texture on X and Y.");
        public static Docs TEXTURE_SCROLL = new Docs("Scroll", "Moves the texture over time, per second on X and Y.");
        public static Docs TEXTURE_ROTATION = new Docs("Rotation", "Rotates the texture.");
        public static Docs AUGMENT_UV_TYPE = new Docs("UV Type", "How the texture is mapped: <b>Decal</b> around the center, by <b>Distance</b> from it, or <b>Follow Shape</b> along the spiral's shape.");

        // Split and pulsing
        public static Docs SPLIT = new Docs("Split", "Splits the spiral into repeated parts that cross over.");
        public static Docs SPLIT_CROSSOVER = new Docs("Crossover", "How much the split parts cross over.");
        public static Docs SPLIT_SIZE = new Docs("Repetition", "How often the split repeats.");
        public static Docs PULSING = new Docs("Pulsing", "Makes pulses run through the spiral.");
        public static Docs PULSING_SPEED = new Docs("Speed", "How fast the pulses move.");
        public static Docs PULSING_FREQUENCY = new Docs("Frequency", "How close together the pulses are.");
        public static Docs PULSING_INTENSITY = new Docs("Intensity", "How strong the pulses are.");
        public static Docs PULSING_LOG = new Docs("Logarithmic", "Spaces the pulses logarithmically, like the log spiral.");

        // Color shift
        public static Docs SPIRAL_COLOR_SHIFT = new Docs("Color Shift", "Shifts the spiral's hue by distance, time and more, or by a hue shift map.");
        public static Docs COLOR_ADJUSTMENT_HUE = new Docs("Manual Hue Shift", "Shifts the hue by a fixed amount.");
        public static Docs COLOR_ADJUSTMENT_HUE_SPEED = new Docs("Shift Hue by Time", "How fast the hue shifts over time.");
        public static Docs SIMPLE_HUE_BY_DISTANCE = new Docs("Shift Hue by Distance", "Shifts the hue with the distance from the center.");
        public static Docs SIMPLE_HUE_BY_REPETITION = new Docs("Shift Hue by Repetition", "Shifts the hue with each repetition of the gradient.");
        public static Docs LOG_SHIFT_HUE_BY_INTEGRATED_LOG_DISTANCE = new Docs("Shift Hue by Integrated log(distance)", "Shifts the hue by the integrated log of the distance from the center.");
        public static Docs LOG_SHIFT_HUE_BY_CONSTANT_LOG_DISTANCE = new Docs("Shift Hue by Constant log(Distance)", "Shifts the hue in step with the log of the distance from the center.");
        public static Docs LOG_SHIFT_HUE_BY_CONSTANT_DISTANCE = new Docs("Shift Hue by Constant Distance", "Shifts the hue in step with the distance from the center.");
        public static Docs LOG_HUE_SHIFT_SPIN = new Docs("Shift Hue by Spin", "Shifts the hue around the spiral's turns.");
        /// <summary>
        /// This entry has the same title and body as SIMPLE_HUE_BY_DISTANCE but is a separate
        /// instance, so the polar and simple texts can be changed independently.
        /// </summary>
        public static Docs POLAR_HUE_BY_DISTANCE = new Docs("Shift Hue by Distance", "Shifts the hue with the distance from the center.");
        public static Docs POLAR_HUE_BY_POLAR_DISTANCE = new Docs("Shift Hue by Polar Distance", "Shifts the hue with the polar length, after the polar settings.");
        public static Docs POLAR_HUE_BY_POLAR_ANGLE = new Docs("Shift Hue by Polar Angle", "Shifts the hue with the angle around the center.");
        public static Docs HUE_SHIFT_TEXTURE = new Docs("Hue Shift Map", "A texture whose values shift the hue.");
        public static Docs HUE_SHIFT_TEXTURE_STRENGTH = new Docs("Strength", "How far the hue shift map shifts the hue.");

        // Shadowing and limiting
        public static Docs SHADOWING = new Docs("Shadowing", "Shades the spiral with a color that fades in between Start and End.");
        public static Docs SHADOWING_COLOR = new Docs("Color", "The shadowing color.");
        public static Docs SHADOWING_OPACITY = new Docs("Opacity", "How opaque the shadowing is.");
        /// <summary>
        /// "Start" and "End" here repeat the titles of the line segment's points. The popup shows
        /// the title alone, so the body is what tells the two apart.
        /// </summary>
        public static Docs SHADOWING_START = new Docs("Start", "Where the shadowing fade starts.");
        public static Docs SHADOWING_END = new Docs("End", "Where the shadowing fade ends.");
        public static Docs SHADOWING_INVERT = new Docs("Invert", "Swaps the shaded and unshaded sides.");
        public static Docs LIMITING = new Docs("Limiting", "Limits the spiral to a radius around its center.");
        public static Docs LIMITING_RADIUS = new Docs("Radius", "The distance from the center where the spiral is cut off.");
        public static Docs LIMITING_SMOOTHNESS = new Docs("Smoothness", "How soft the edge at the radius is.");
        public static Docs LIMITING_INVERTED = new Docs("Inverted", "Hides the spiral inside the radius instead of outside.");

        // Spiral advanced
        public static Docs SPIRAL_ADVANCED = new Docs("Advanced", "Animation offsets, writing the spiral to a modulator and hiding it.");
        public static Docs SIMPLE_Y_SPEED = new Docs("Y Speed", "How fast the spiral moves on Y.");
        public static Docs SIMPLE_X_ANIMATION_OFFSET = new Docs("X Animation Offset", "Offsets the spiral's animation on X.");
        public static Docs SIMPLE_Y_ANIMATION_OFFSET = new Docs("Y Animation Offset", "Offsets the spiral's animation on Y.");
        /// <summary>
        /// This entry has the same title and body as SIMPLE_X_ANIMATION_OFFSET, kept as its own
        /// instance so the two can diverge.
        /// </summary>
        public static Docs X_ANIMATION_OFFSET = new Docs("X Animation Offset", "Offsets the spiral's animation on X.");
        public static Docs WRITE_TO_MODULATOR = new Docs("Write to Modulator", "Writes the spiral's red channel into Aux modulator 1, 2 or 3, to be used as a modulator elsewhere.");
        /// <summary>
        /// HIDE_SPIRAL and WRITE_TO_MODULATOR describe one combined use: a hidden spiral that still
        /// writes its red channel to an Aux modulator. The two texts refer to each other, so a
        /// rename of either option affects both.
        /// </summary>
        public static Docs HIDE_SPIRAL = new Docs("Hide", "Doesn't blend the spiral in. Pair it with Write to Modulator to use a spiral only as a modulator.");

        // Lighting
        public static Docs METALLIC = new Docs("Metallic", "How metallic the surface is.");
        public static Docs ROUGHNESS = new Docs("Roughness", "How rough the surface is: low gives sharp highlights, high gives broad ones.");
        public static Docs REFLECTANCE = new Docs("Reflectance", "How much light a non-metallic surface reflects.");
        public static Docs GSAA = new Docs("GSAA", "Geometric specular anti-aliasing: reduces flickering highlights on small or curved surfaces.");
        public static Docs EMISSIVE = new Docs("Emissive", "How much the material glows regardless of lighting.");
        public static Docs DIFFUSE_AMOUNT = new Docs("Diffuse Amount", "How much diffuse light from lights reaches the material.");
        public static Docs SPECULAR_AMOUNT = new Docs("Specular Amount", "How strong the specular highlights of lights are.");
        public static Docs INDIRECT_DIFFUSE_AMOUNT = new Docs("Indirect Diffuse Amount", "How much ambient (indirect) diffuse light reaches the material.");
        public static Docs INDIRECT_SPECULAR_AMOUNT = new Docs("Indirect Specular Amount", "How strong the reflections of the environment are.");
        public static Docs LIGHTING_MAPS = new Docs("Maps", "Normal, metallic and roughness maps, each with its own UV source and sampler settings.");
        public static Docs NORMAL_MAP = new Docs("Normal Map", "A normal map that adds surface detail to the lighting.");
        public static Docs NORMAL_INTENSITY = new Docs("Intensity", "How strong the normal map is.");
        public static Docs METALLIC_MAP = new Docs("Metallic Map", "A texture that sets the metallic value per pixel.");
        public static Docs ROUGHNESS_MAP = new Docs("Roughness Map", "A texture that sets the roughness per pixel.");
        public static Docs CLEARCOAT = new Docs("Clearcoat", "Adds a clear coat layer over the surface, with its own roughness.");
        /// <summary>
        /// CLEARCOAT_ROUGHNESS shares the title "Roughness" with ROUGHNESS and differs only in the
        /// body, so a popup showing just the title cannot tell them apart.
        /// </summary>
        public static Docs CLEARCOAT_ROUGHNESS = new Docs("Roughness", "The roughness of the clear coat.");
        public static Docs CLEARCOAT_AMOUNT = new Docs("Amount", "How strong the clear coat is.");
        public static Docs OVERRIDE_SPECULAR_ROUGHNESS = new Docs("Override Specular Roughness", "Uses its own roughness for the specular highlights.");
        public static Docs OVERRIDE_SPECULAR_ROUGHNESS_VALUE = new Docs("Specular Roughness", "The roughness of the specular highlights while overridden.");
        public static Docs OVERRIDE_DIR_LIGHT = new Docs("Override Directional Light", "Lights the material with a directional light of your color and direction instead of the scene's.");
        public static Docs OVERRIDE_DIR_LIGHT_FALLBACK = new Docs("Use as Fallback", "Uses the override light only where the scene has no directional light.");
        /// <summary>
        /// "Color" is also the title of SHADOWING_COLOR. Only the body says that this one is the
        /// override light's color.
        /// </summary>
        public static Docs OVERRIDE_DIR_LIGHT_COLOR = new Docs("Color", "The color of the override light.");
        public static Docs OVERRIDE_DIR_LIGHT_DIR = new Docs("Direction", "The direction of the override light.");
    }
}
