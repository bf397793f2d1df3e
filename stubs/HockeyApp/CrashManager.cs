// Stand-in for the HockeyApp crash-report SDK: the service is not rebuilt, so Register registers nothing and sends nothing.
using Android.Content;

namespace HockeyApp
{
    public static class CrashManager
    {
        public static void Register(Context context, string appIdentifier)
        {
        }
    }
}
