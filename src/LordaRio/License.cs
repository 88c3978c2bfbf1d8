/*
 * Static relay for license checks: Check forwards to Plugin.CheckLicense, and the internal Raise
 * methods notify OnSuccess or OnError subscribers.
 */
using System;
using UnityEngine;

namespace LordaRio
{
    public static class License
    {
        public static event Action OnSuccess;
        public static event Action<string> OnError;
        public static void Check()
        {
            Plugin.CheckLicense();
        }

        internal static void RaiseOnSuccess()
        {
            // Skips raising when nobody has subscribed.
            if (OnSuccess != null)
            {
                OnSuccess();
            }
        }

        internal static void RaiseOnError(string error)
        {
            if (OnError != null)
            {
                OnError(error);
            }
        }
    }
}
