/*
 * Small static helpers of the dialogs: Clamp, and the conversions between the minimum-presence
 * list index (0 for None, 1 to 20) and seconds (multiples of 5).
 */
using System;

namespace VstTools
{
    public static class GlobalTools
    {
        /// <summary>
        /// Last index of the minimum-presence lists (index 0 is None).
        /// </summary>
        public const int MIN_PRESENCE_MAX_INDEX = 20;

        /// <summary>
        /// Seconds per step of the minimum-presence lists.
        /// </summary>
        public const int MIN_PRESENCE_STEP_SEC = 5;

        /// <summary>
        /// Returns oValue limited to oMin..oMax, both included.
        /// </summary>
        public static T Clamp<T>(T oValue, T oMin, T oMax) where T : IComparable<T>
        {
            if (oValue.CompareTo(oMin) < 0) return oMin;
            if (oValue.CompareTo(oMax) > 0) return oMax;
            return oValue;
        }

        /// <summary>
        /// List index to seconds: index 0 (None) is 0 s, index n is n * 5 s.
        /// </summary>
        public static int MinPresenceIdxToSec(int nIndex)
        {
            return Clamp(nIndex, 0, MIN_PRESENCE_MAX_INDEX) * MIN_PRESENCE_STEP_SEC;
        }

        /// <summary>
        /// Seconds to list index: the inverse of MinPresenceIdxToSec.
        /// </summary>
        public static int MinPresenceSecToIdx(int nSeconds)
        {
            return Clamp(nSeconds / MIN_PRESENCE_STEP_SEC, 0, MIN_PRESENCE_MAX_INDEX);
        }
    }
}
