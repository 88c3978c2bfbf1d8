// Stand-in for the native licence plugin and the store's licence server behind it, which can't be
// had here: the check is always refused.
namespace LordaRio
{
    internal static class Plugin
    {
        internal static void CheckLicense()
        {
            License.RaiseOnError("Licence refused: the licence server can't be reached");
        }
    }
}
