/*
 * Declares one shared, string-keyed table of Default_Value entries.
 */
using System.Collections.Generic;
using static Ralsatix.UI;

namespace Ralsatix
{
    public static partial class Autogen
    {
        /// <summary>
        /// Starts null, so it must be assigned before any lookup.
        /// </summary>
        public static Dictionary<string, Default_Value> DEFAULT_VALUES;
    }
}
