/*
 * Holds a built-in table of placement presets, each made of a display label, one or two eye
 * placements, an optional text note and a uv_source number. Each placement gives a 2D center, a
 * rotation and a two-axis scale. Any field an entry leaves out of its object initializer keeps the
 * default declared on the nested placement class. The table is one static array, built when the
 * class is first used; nothing in this code reads or changes it after that. Because the class is
 * marked [Serializable] and its instance fields are public, Unity can serialize a preset's name,
 * eyes, note and uv_source, but not the static table or the constant.
 */
using System;
using UnityEngine;
using UnityEditor;

namespace Ralsatix
{
    /// <summary>
    /// One named preset: a list of eye placements plus an optional note and a uv_source number.
    /// Instances are built with object initializers in the table below, so any field an entry omits
    /// keeps its declared default. That default is null for name, eyes and note, and 0 for
    /// uv_source. Nothing here checks that eyes is non-null or non-empty, but every built-in entry
    /// sets it.
    /// </summary>
    [Serializable]
    public class Center_Preset
    {
        /// <summary>
        /// Shared note text used by entries whose placements set only a center. Every entry that
        /// references this constant leaves scale and rotation at their defaults of (1,1) and 0,
        /// which matches what the text asks the user to tune. One entry repeats this wording inside
        /// a longer literal string, so searching for uses of the constant alone will not find it.
        /// Being const, its value is compiled into each place that uses it, and it is not
        /// serialized with a preset.
        /// </summary>
        public const string ADJUST_SCALE_AND_ROTATION = "You may need to adjust the scale and rotation of each eye for material presets to look right!";
        /// <summary>
        /// Display label of the preset. No two built-in labels are identical, but some differ only
        /// by a parenthesized suffix. For example, three entries share one base name and end in
        /// (Eyes), (Panels) and (Visor). Any lookup by label therefore has to compare the whole
        /// string, not a prefix.
        /// </summary>
        public string name;
        /// <summary>
        /// Placements for this preset, one item per eye or region. In the table each entry has
        /// either one or two items, never more. In two-item entries the order follows no fixed
        /// side: some list the larger x first (0.703680 then 0.286180) and others the smaller
        /// (0.292 then 0.697). One entry places both items almost on top of each other, at x
        /// 0.500043 and 0.5000940, so the two items are not required to be apart.
        /// </summary>
        public Eye[] eyes;
        /// <summary>
        /// Free-text setup instructions for the preset. It stays null for the entries that omit it,
        /// so any code that reads it needs to handle null. One entry embeds a newline (\n) that
        /// splits its text across two lines.
        /// </summary>
        public string note;

        /// <summary>
        /// Integer defaulting to 0. Exactly one built-in entry sets it to 1, and no entry uses any
        /// other value. A new value would therefore be a case the table has never exercised.
        /// </summary>
        public int uv_source = 0;

        /// <summary>
        /// Placement of one eye or region: a 2D center, a rotation and a per-axis scale. It is
        /// marked [Serializable] so Unity stores an eye array inline as part of its preset. Field
        /// initializers run before an object initializer assigns the members it lists. As a result,
        /// new Eye{center = ...} yields rotation 0 and scale (1,1), and any member that is named
        /// overrides its default.
        /// </summary>
        [Serializable]
        public class Eye
        {
            /// <summary>
            /// Position of the eye's center, Vector2.zero unless set. Most table values fall
            /// between 0 and 1, but that range is not enforced. Two entries use x values above 2,
            /// for example 2.4820900 and 2.1590200, so code reading this must not assume a 0 to 1
            /// range. Some values carry extra trailing zeros, such as 0.75750000f, which do not
            /// change the float.
            /// </summary>
            public Vector2 center;
            /// <summary>
            /// Rotation of this eye, 0 unless set. Table values run from -105 to 43.81. Two-eye
            /// entries often mirror the sign, for example 22 on one eye and -22 on the other.
            /// Others give both eyes the same value, such as 7 and 7. Some entries write rotation =
            /// 0 explicitly, which gives the same result as leaving it out.
            /// </summary>
            public float rotation = 0;
            /// <summary>
            /// Per-axis scale, (1,1) unless set. The two axes can differ, as in (5.5, 4.5) or (8,
            /// 10), and x can be negative. Several entries pair (3,3) on one eye with (-3,3) on the
            /// other, so code using this value must accept a negative component rather than reject
            /// it. No entry uses a zero component.
            /// </summary>
            public Vector2 scale = new Vector2(1,1);
        }
        /// <summary>
        /// Built-in list of presets, created once by the static field initializer when the class is
        /// first used. It is a plain public static array, so its items and their eye arrays are the
        /// same objects for every reader. Changing an item here changes it for all code that uses
        /// the table. Entries are mostly, but not strictly, in alphabetical order by label. One
        /// entry writes its coordinates as float fractions: 289f/1000f evaluates to 0.289 and
        /// 716f/1000f to 0.716, the same as writing the decimals. Being static, the array is not
        /// serialized with any preset instance.
        /// </summary>
        public static Center_Preset[] center_presets = new Center_Preset[]
        {
            new Center_Preset{name = "Aspil", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.703680f, 0.297614f), scale = new Vector2(3,3)},
                new Eye{center = new Vector2(0.286180f, 0.698864f), scale = new Vector2(-3,3)}
            }, note = "Apply to material slot 1 (eye material)"},
            
            new Center_Preset{name = "Astrawolf", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.2870690f ,0.7206897f), scale = new Vector2(3,3)},
                new Eye{center = new Vector2(0.7094827f, 0.3258621f), scale = new Vector2(3,3)}

            }, note = "Apply on the eye material slot (Element 1 on the body). If you want to get rid of the hypno on the specular dots, apply the 'Astrawolf Overlay Mask' texture found in the Hypno Eyes texture folder onto an 'Overlay' texture slot on the hypno material."},

            new Center_Preset{name = "Ashbeast", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.731228600f, 0.2576792f), scale = new Vector2(2,2), rotation = 22.0f},
                new Eye{center = new Vector2(0.268771400f, 0.2576792f), scale = new Vector2(2,2), rotation = -22.0f},

            }},

            new Center_Preset{name = "Arflin", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.292f, 0.691f)},
                new Eye{center = new Vector2(0.697f, 0.282f)}
            }, note = ADJUST_SCALE_AND_ROTATION},

            new Center_Preset{name = "Azalea", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.278171f, 0.721749f), scale = new Vector2(2,2)},
                new Eye{center = new Vector2(0.7235820f, 0.28586f), scale = new Vector2(2,2), rotation = 4.0f}
            }, note = "Apply to material slot 1 (eye material)"},

            new Center_Preset{name = "Batdal", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.75750000f, 0.50450000f)},
                new Eye{center = new Vector2(0.24250000f, 0.50450000f)},
            }, note = ADJUST_SCALE_AND_ROTATION},

            new Center_Preset{name = "BubblegumBark Canine", eyes = new Center_Preset.Eye[]
            {

                new Eye{center = new Vector2(2.4820900f, 0.81500000f)},
                new Eye{center = new Vector2(2.1590200f, 0.81500000f)},
            }, note = ADJUST_SCALE_AND_ROTATION},
            
            new Center_Preset{name = "BZ Protogen (Eyes)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.28f, 0.125f), scale = new Vector2(2.5f,4f)},
            }},
            
            new Center_Preset{name = "BZ Protogen (Panels)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.75f, 0.2625f), scale = new Vector2(1.5f,1.5f)},
            }},
            
            new Center_Preset{name = "BZ Protogen (Visor)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.1675f, 0.52f), scale = new Vector2(8f,10f)},
            }},

            new Center_Preset{name = "Canis", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.7030010f, 0.2928770f)},
                new Eye{center = new Vector2(0.2901450f, 0.7006800f)}
            }, note = ADJUST_SCALE_AND_ROTATION},

            new Center_Preset{name = "Centered (Default Glasses, Contacts, Polycrow Aviators)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.5f, 0.5f)},
            }},

            new Center_Preset{name = "Chaos Canine", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.5f, 0.5f)},
            }, note = ADJUST_SCALE_AND_ROTATION},
            
            new Center_Preset{name = "Chipori", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.502283f, 0.503267f)},
            }, note = ADJUST_SCALE_AND_ROTATION},

            new Center_Preset{name = "Da'Vali", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.573605f, 0.310261f)},
                new Eye{center = new Vector2(0.427791f, 0.779316f)}
            }, note = ADJUST_SCALE_AND_ROTATION},
            
            new Center_Preset{name = "Dergodal", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.749998f, 0.272909f)},
                new Eye{center = new Vector2(0.2500020f, 0.272909f)}
            }, note = ADJUST_SCALE_AND_ROTATION},
            
            new Center_Preset{name = "Deuzear", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.500043f, 0.499998f), scale = new Vector2(2f,2f)},
                new Eye{center = new Vector2(0.5000940f, 0.499998f), scale = new Vector2(2f,2f)},
            }},
            
            new Center_Preset{name = "Draconian", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.71f, 0.295f)},
                new Eye{center = new Vector2(0.295f, 0.71f)}
            }, note = ADJUST_SCALE_AND_ROTATION},

            new Center_Preset{name = "Estellios", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.5650550f, 0.9349750f)},
                new Eye{center = new Vector2(0.4364680f, 0.9350290f)}

            }, note = ADJUST_SCALE_AND_ROTATION},

            new Center_Preset{name = "Ember (Tallowfern)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.7131100f, 0.7501850f)},
                new Eye{center = new Vector2(0.3040370f, 0.7501850f)}
            }, note = ADJUST_SCALE_AND_ROTATION},

            new Center_Preset{name = "Fae Moth", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(289f/1000f, 716f/1000f)},
                new Eye{center = new Vector2(711f/1000f, 284f/1000f)},
            }, note = ADJUST_SCALE_AND_ROTATION},

            new Center_Preset{name = "Faelyn", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.7112069f, 0.2965517f), scale = new Vector2(5,5)},
                new Eye{center = new Vector2(0.2853448f, 0.7034483f), scale = new Vector2(-5f,5)},
            }, note = "Put this on the eyes material slot (so Element 2)", uv_source = 1},

            new Center_Preset{name = "Fara Rex (Eye)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.702884f, 0.292822f)},
                new Eye{center = new Vector2(0.290026f, 0.700671f)},
            }, note = ADJUST_SCALE_AND_ROTATION},

            new Center_Preset{name = "Felidal", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.741387f, 0.506925f)},
                new Eye{center = new Vector2(0.258613f, 0.5069380f)},
            }, note = ADJUST_SCALE_AND_ROTATION},

            new Center_Preset{name = "Hobkin Old", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.300265f, 0.710682f)},
                new Eye{center = new Vector2(0.695859f, 0.29827f)},
            }, note = ADJUST_SCALE_AND_ROTATION},

            new Center_Preset{name = "Hyenid", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.706f, 0.294f), scale = new Vector2(4f,4f)},
                new Eye{center = new Vector2(0.294f, 0.706f), scale = new Vector2(4f,4f)},
            }, note = "Apply on the 0th material slot on the Eyes object."},
            
            new Center_Preset{name = "Jerry Avali", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.6590630f, 0.664358f)},
                new Eye{center = new Vector2(0.333088f, 0.318772f)}
            }, note = ADJUST_SCALE_AND_ROTATION},

            new Center_Preset{name = "Kirin (Quillmere)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.747319f, 0.720609f)},
                new Eye{center = new Vector2(0.252717f, 0.720663f)}
            }, note = ADJUST_SCALE_AND_ROTATION},

            new Center_Preset{name = "Kita'Vali", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.661012f, 0.2462f)},
                new Eye{center = new Vector2(0.338499f, 0.24699f)}
            }, note = ADJUST_SCALE_AND_ROTATION},

            new Center_Preset{name = "Kobodal", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.74946f, 0.677068f), rotation = -43.81f, scale = new Vector2(4,4)},
                new Eye{center = new Vector2(0.2505390f, 0.677068f), rotation = 43.81f, scale = new Vector2(4,4)},
            }},

            new Center_Preset{name = "Kobodal Chibi", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.75647f, 0.501332f)},
                new Eye{center = new Vector2(0.24353f, 0.501332f)},
            }, note = ADJUST_SCALE_AND_ROTATION},
            
            new Center_Preset{name = "Thistlebrook's Jex", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.7031250f, 0.2896880f)},
                new Eye{center = new Vector2(0.2923890f, 0.6978890f)}
            }, note = "Community preset by Fennwick. You may need to adjust the scale and rotation of each eye for material presets to look right!"},

            new Center_Preset{name = "Khinro Herol", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.3150350f, 0.3032380f)},
                new Eye{center = new Vector2(0.7000490f, 0.6869620f)}
            }, note = ADJUST_SCALE_AND_ROTATION},

            new Center_Preset{name = "Lumistera (Lens)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.274725300f, 0.5128205f), scale = new Vector2(3.65f, 1.96f)},
            }, note = "Put this preset material slot 1 (the lens one)"},

            new Center_Preset{name = "Lykana", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.7040000f, 0.2910000f)},
                new Eye{center = new Vector2(0.2920000f, 0.7080000f)}
            }, note = ADJUST_SCALE_AND_ROTATION},
            
            new Center_Preset{name = "Manokit (Vivi)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.7000000f, 0.2940000f), scale = new Vector2(3,3), rotation = 0},
                new Eye{center = new Vector2(0.2900000f, 0.7100000f), scale = new Vector2(-3,3), rotation = 0},
            }, note = "Put this preset on the eye material slot instead of the eye specular material slot! Dragging it onto the eyes will not work, so open up the Body object and slot it into material slot 2."},
            
            new Center_Preset{name = "Miune (Khinro)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.6800000f, 0.7200000f)},
                new Eye{center = new Vector2(0.2880000f, 0.3020000f)}
            }, note = ADJUST_SCALE_AND_ROTATION},
            
            new Center_Preset{name = "Nardoragon (Eye)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.70734f, 0.2949970f), scale = new Vector2(2,2), rotation = 8},
                new Eye{center = new Vector2(0.2984800f, 0.7026990f), scale = new Vector2(2,2), rotation = -5}
            }, note = "Put this on material slot 2. If you're using Nardoragon v3, use the specular preset instead!"},
            
            new Center_Preset{name = "Nardoragon v2 (Specular)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.752199f, 0.742035f), scale = new Vector2(10,10), rotation = 7},
                new Eye{center = new Vector2(0.2536740f, 0.7420730f), scale = new Vector2(10,10), rotation = 7}
            }, note = "Put this on material slot 3 (the eye specular one)!"},
            
            new Center_Preset{name = "Nardoragon v3 (Specular)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.7474425f, 0.7826087f), scale = new Vector2(4,4)},
                new Eye{center = new Vector2(0.2512788f, 0.2173913f), scale = new Vector2(4,4)}
            }, note = "Put this on material slot 4 (the eye specular one)!"},

            new Center_Preset{name = "Novabeast (Lens)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.65379500f, 0.1029900f), scale = new Vector2(25,25)},
                new Eye{center = new Vector2(0.644616f, 0.2434890f), scale = new Vector2(25,25)},
            }, note = "Put the material on the 'lensMat' (so slot 5). You can also drag it onto the eyes and it should work fine."},

            new Center_Preset{name = "Novabeast (Visor)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.850299400f, 0.1077845f), scale = new Vector2(3f,3f)},
                new Eye{center = new Vector2(0.856485100f, 0.3149701f), scale = new Vector2(3f,3f)}
            }},

            new Center_Preset{name = "Pound Industries Tech Visor", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.499421f, 0.583643f)},
            }, note = ADJUST_SCALE_AND_ROTATION},

            new Center_Preset{name = "Rexouium (Specular) (Marrowdale)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.207926f, 0.208312f)},
                new Eye{center = new Vector2(0.800064f, 0.764372f)}
            }, note = ADJUST_SCALE_AND_ROTATION},
            
            new Center_Preset{name = "Sergodal (Ravelstone QPL)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.747853f, 0.441923f)},
                new Eye{center = new Vector2(0.252146f, 0.441923f)}
            }, note = ADJUST_SCALE_AND_ROTATION},
            
            new Center_Preset{name = "Snoggodal", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(2.75099f, 0.5294850f)},
                new Eye{center = new Vector2(2.2490100f, 0.5294850f)},
            }},
            
            new Center_Preset{name = "Spiri'Vali (Material slot 2)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.6236429f, 0.5934861f), scale = new Vector2(5,5), rotation = 0},
                new Eye{center = new Vector2(0.3769322f, 0.5934861f), scale = new Vector2(5,5), rotation = 0},
            }, note = "Apply the material to material slot 2 manually. Dragging the material onto the eyes will not work."},
            
            new Center_Preset{name = "Tropical Kangaroo (v1)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.1110000f, 0.8850000f)},
            }, note = "You may have to apply the material to material slots 1 and 2 (eye and eye lens) for the hypno effect to work properly!"},

            new Center_Preset{name = "Tropical Kangaroo (v2)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.7380000f, 0.2655000f)},
                new Eye{center = new Vector2(0.2380000f, 0.2555000f)}
            }, note = "You may have to apply the material to material slots 1 and 2 (eye and eye lens) for the hypno effect to work properly!"},

            new Center_Preset{name = "Umiko The Orca (V2)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.8430000f, 0.2630000f)},
                new Eye{center = new Vector2(0.6240000f, 0.2630000f)}
            }, note = ADJUST_SCALE_AND_ROTATION},

            new Center_Preset{name = "Vulparii", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.7140000f, 0.2950000f), scale = new Vector2(3f,3f), rotation = -6f},
                new Eye{center = new Vector2(0.2910000f, 0.7110000f), scale = new Vector2(3f,3f), rotation = 6f}
            }, note = "Put this on material slot 2 (the eye material)"},

            new Center_Preset{name = "Vulper", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.7553672f, 0.2519774f), scale = new Vector2(5.5f, 4.5f)},
                new Eye{center = new Vector2(0.2457627f, 0.2519774f), scale = new Vector2(5.5f, 4.5f)}
            }, note = "Community preset by Brindlemoor"},

            new Center_Preset{name = "Waggan 2.0", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.750251f, 0.749383f), scale = new Vector2(1f,1f)},
                new Eye{center = new Vector2(0.249771f, 0.749949f), scale = new Vector2(-1f,1f)}
            }, note = "Put this on material slot 2 (the eye material). Note that the whites of the eye might look wrong on the hypno material."},

            new Center_Preset{name = "Wolfman", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.8354600f, 0.814272f)},
                new Eye{center = new Vector2(0.5068370f, 0.8121540f)}
            }, note = ADJUST_SCALE_AND_ROTATION},

            new Center_Preset{name = "Wickerbeast (Corvan B)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.250046f, 0.249033f), scale = new Vector2(8,8), rotation = -75f},
                new Eye{center = new Vector2(0.250046f, 0.750967f), scale = new Vector2(8,8), rotation = -105f}
            }},

            new Center_Preset{name = "Wickerbeast (Ravelstone)", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.7703860f, 0.5357290f)},
                new Eye{center = new Vector2(0.2296140f, 0.5357290f)},
            }, note = ADJUST_SCALE_AND_ROTATION},

            new Center_Preset{name = "Winterbold", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.712f, 0.712f), scale = new Vector2(2,2)},
                new Eye{center = new Vector2(0.288f, 0.288f), scale = new Vector2(2,2)}
            }, note = "Put this on material slot 1 (the eye material slot)"},
            
            new Center_Preset{name = "Winterpaw Canine", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.205386f, 0.786213f)},
                new Eye{center = new Vector2(0.614683f, 0.785433f)}
            }, note = "You'll need to set the 'Add Eye Sphere' blendshape to 100 for this preset to work properly. It's recommended you animate that blendshape to be set to 100 when the hypno eyes are on, and 0 when they're off."},

            new Center_Preset{name = "Yet Another Fox", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.25f, 0.5f)},
                new Eye{center = new Vector2(0.75f, 0.5f)}
            }, note = ADJUST_SCALE_AND_ROTATION},
            
            new Center_Preset{name = "Zoichi 3.0", eyes = new Center_Preset.Eye[]
            {
                new Eye{center = new Vector2(0.503238f, 0.503329f)}
            }, note = "The Specular part of the eye may need to be masked out!\nPlease use the included 'Zoichi White Specular Overlay Texture' texture and put it into the Overlay Texture slot with alpha is mask turned on."},
        };
    }
}
