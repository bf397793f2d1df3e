// Stand-in for Xamarin's Mono.Android, Android.OS, Android.Net.Wifi, Android.Runtime and Java.Lang: the phone's
// power manager (its CPU is always on), its Wi-Fi, its clock and Xamarin's runtime hooks.
using System;
using Android.Content;

namespace Android.OS
{
    public class Bundle
    {
    }

    public interface IBinder
    {
    }

    public class PowerManager
    {
        public static PowerManager FromContext(Context context)
        {
            return new PowerManager();
        }

        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag)
        {
            return new WakeLock();
        }

        public class WakeLock
        {
            /// <summary>
            /// Acquire and Release do nothing here, unlike Android, where a partial wake lock keeps
            /// the CPU running until released.
            /// </summary>
            public void Acquire()
            {
            }

            public void Release()
            {
            }
        }
    }

    public enum WakeLockFlags
    {
        Partial = 1
    }
}

namespace Android.Net.Wifi
{
    public class WifiManager
    {
        public bool SetWifiEnabled(bool enabled)
        {
            Phone.Print(enabled ? "wifi: on" : "wifi: off");
            return true;
        }
    }
}

namespace Android.Runtime
{
    public class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Java.Lang
{
    public static class JavaSystem
    {
        public static long CurrentTimeMillis()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }
}
