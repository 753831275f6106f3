/*
 * Holds this package's version parts and the base version it expects, with the four numeric parts
 * joined into a dotted string.
 */
using System;

namespace BelreNo {
	public static class Version {
		public const int VERSION_BREAKING = 3;
		public const int VERSION_FEATURE = 2;
		public const int VERSION_MINOR = 0;
		public const int VERSION_PATCH = 2;
		public const string VERSION_RC = "";
		public const int WANTS_BASE_VERSION_BREAKING = 3;
		public const int WANTS_BASE_VERSION_FEATURE = 2;
		public const int WANTS_BASE_VERSION_MINOR = 0;
		public const int WANTS_BASE_VERSION_PATCH = 2;

		public static string VERSION_STR = VERSION_BREAKING + "." + VERSION_FEATURE + "." + VERSION_MINOR + "." + VERSION_PATCH;
	}
}
