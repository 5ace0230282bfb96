/*
 * Stand-in for VstVizCenterCore.NozField, the helpers through which the setup wizard loads its
 * captions and messages by number from the string table of a native dialog module. That module
 * is not here, so no string is found: every lookup answers null, and the wizard keeps the texts
 * its panels were designed with.
 */
namespace VstVizCenterCore
{
    internal static class NozField
    {
        /// <summary>
        /// The string nId of the module's table, in the module's language; null when not found.
        /// </summary>
        internal static unsafe sbyte* Convert4(HINSTANCE__* hModule, uint nId)
        {
            return null;
        }

        /// <summary>
        /// The string nId of the module's table in language nLang; null when not found.
        /// </summary>
        internal static unsafe sbyte** Convert3(HINSTANCE__* hModule, uint nId, int nLang)
        {
            return null;
        }

        internal static unsafe sbyte* CppDeref_Convert4(sbyte** ppString)
        {
            return (ppString == null) ? null : *ppString;
        }

        /// <summary>
        /// A managed copy of a native string; null for none.
        /// </summary>
        internal static unsafe string Convert6(sbyte* pString)
        {
            return (pString == null) ? null : CStandInObjects.ReadString(pString);
        }
    }
}
