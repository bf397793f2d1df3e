// Stand-in for Xamarin's Mono.Android, Android.Content: contexts, intents and broadcast receivers, each doing the phone's work (see Phone.cs).
using System;
using System.Collections.Generic;
using Android.App;

namespace Android.Content
{
    public class Context
    {
        public const string AlarmService = "alarm";
        public const string WifiService = "wifi";

        private static int _startId;

        public void StartService(Intent service)
        {
            if (!Phone.Services.TryGetValue(service.Component, out var running))
            {
                Phone.Services[service.Component] = running = (Service)Activator.CreateInstance(service.Component);
            }

            // OnStartCommand runs at once on the caller's thread, and a new service gets no
            // OnCreate call, unlike Android, which creates and starts services asynchronously.
            running.OnStartCommand(service, 0, ++_startId);
        }

        public string GetString(int resId)
        {
            return Phone.Text("@string/" + Phone.ResourceName("String", resId));
        }

        public object GetSystemService(string name)
        {
            return name == AlarmService ? Phone.AlarmManager : name == WifiService ? Phone.WifiManager : null;
        }
    }

    public class Intent
    {
        private readonly Dictionary<string, object> _extras = new Dictionary<string, object>();

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        internal Type Component { get; }

        public Intent PutExtra(string name, string value) => Put(name, value);

        public Intent PutExtra(string name, int value) => Put(name, value);

        public Intent PutExtra(string name, bool value) => Put(name, value);

        public bool HasExtra(string name) => _extras.ContainsKey(name);

        public string GetStringExtra(string name) => Get<string>(name, null);

        public int GetIntExtra(string name, int defaultValue) => Get(name, defaultValue);

        public bool GetBooleanExtra(string name, bool defaultValue) => Get(name, defaultValue);

        private Intent Put(string name, object value)
        {
            _extras[name] = value;
            return this;
        }

        private T Get<T>(string name, T defaultValue)
        {
            return _extras.TryGetValue(name, out var value) && value is T typed ? typed : defaultValue;
        }
    }

    public abstract class BroadcastReceiver
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class BroadcastReceiverAttribute : Attribute
    {
    }
}
