/*
 * Stores the ManualLogSource given to Init in one static field, replacing any earlier one.
 */
using BepInEx.Logging;

namespace Toasted
{
    internal static class Log
    {
        private static ManualLogSource logSource;

        internal static void Init(ManualLogSource logSource)
        {
            Log.logSource = logSource;
        }
    }
}
