/*
 * Holds five shared static dictionaries that map strings to integers; they start as null until
 * something assigns them.
 */
using System.Windows.Forms;
using System.Collections.Generic;
class NameIndexMaps
{
    internal static Dictionary<string, int> PrimaryIndex;
    internal static Dictionary<string, int> SecondaryIndex;
    internal static Dictionary<string, int> TertiaryIndex;
    internal static Dictionary<string, int> QuaternaryIndex;
    internal static Dictionary<string, int> QuinaryIndex;
}
