namespace Ralsatix {
    /// <summary>
    /// The base package's version. The DLCs' WANTS_BASE_VERSION_* name the base version they were
    /// made for, and Focus_DLC / Screenspace_DLC compare them with these parts.
    /// </summary>
    public static class Version {
        public const int VERSION_BREAKING = 3;
        public const int VERSION_FEATURE = 2;
        public const int VERSION_MINOR = 0;
        public const int VERSION_PATCH = 2;
        public const string VERSION_RC = "";

        public static string VERSION_STR = VERSION_BREAKING + "." + VERSION_FEATURE + "." + VERSION_MINOR + "." + VERSION_PATCH;

        /// <summary>
        /// Two decimal digits for each part after the first, so later versions give larger
        /// numbers: 3.2.0.2 is 3020002. Locked materials carry it in their BakedAtVersion tag.
        /// </summary>
        public const int CURRENT_SHADER_VERSION = VERSION_BREAKING * 1000000 + VERSION_FEATURE * 10000 + VERSION_MINOR * 100 + VERSION_PATCH;
    }
}
