// The phone that runs the app, the part of the Mono.Android stand-in that Xamarin has no API for: the app's
// resources, its main looper, its activities and services, the device's alarm manager and Wi-Fi, and what a person
// sees, printed a line each. stubs/Phone and the tests drive the app through it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Net.Wifi;
using Android.Views;

namespace Android
{
    public static class Phone
    {
        private static readonly Looper _looper = new Looper();
        private static Assembly _app;
        private static bool _home;

        internal static List<Activity> Activities { get; private set; }

        internal static Dictionary<Type, Service> Services { get; private set; }

        internal static Dictionary<(int, Type), PendingIntent> PendingIntents { get; private set; }

        internal static AlarmManager AlarmManager { get; private set; }

        internal static WifiManager WifiManager { get; private set; }

        internal static TimePickerDialog Picker { get; set; }

        public static Activity Front => _home ? null : Activities.LastOrDefault();

        public static View Screen => Front?.Content;

        // Switches the phone on, with the app installed and nothing running.
        public static void Start(Assembly app)
        {
            _app = app;
            _home = false;
            Activities = new List<Activity>();
            Services = new Dictionary<Type, Service>();
            PendingIntents = new Dictionary<(int, Type), PendingIntent>();
            AlarmManager = new AlarmManager();
            WifiManager = new WifiManager();
            Picker = null;
        }

        // Runs a tap or an event on the main looper, until the app's work for it is done.
        public static void Run(Action action)
        {
            _looper.Run(action);
        }

        public static void Launch()
        {
            if (Activities.Count == 0)
            {
                var launcher = _app.GetTypes().Single(type => type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
                Activity.Open(new Intent(Application.Context, launcher), null, 0);
            }

            _home = false;
        }

        public static void Home()
        {
            // Only OnStop is called, whereas Android calls OnPause before OnStop when the user
            // goes home.
            Front?.OnStop();
            _home = true;
        }

        // The user sets the time picker that is showing and presses its OK; false when none is showing.
        public static bool SetTime(int hourOfDay, int minute)
        {
            if (Picker == null)
            {
                return false;
            }

            Picker.Set(hourOfDay, minute);
            return true;
        }

        // Time passes until the next alarm goes off; false when none is set.
        public static bool GoOff()
        {
            return AlarmManager.GoOff();
        }

        // The system starts the app's sticky services again with no intent, as after its process was killed.
        public static void Restart()
        {
            // Each service is made anew and gets only OnStartCommand, without the OnCreate that
            // Android calls first. The new instance is not put in Services.
            foreach (var type in _app.GetTypes().Where(type => type.IsDefined(typeof(ServiceAttribute))))
            {
                ((Service)Activator.CreateInstance(type)).OnStartCommand(null, 0, 0);
            }
        }

        // The id of a resource of the app, by its kind (Id, Layout, String) and name; 0 when there is none.
        public static int Resource(string kind, string name)
        {
            return (int?)ResourceClass(kind).GetField(name)?.GetValue(null) ?? 0;
        }

        public static string ResourceName(string kind, int id)
        {
            return ResourceClass(kind).GetFields().FirstOrDefault(field => (int)field.GetValue(null) == id)?.Name;
        }

        private static Type ResourceClass(string kind)
        {
            return _app.GetTypes().Single(type => type.FullName.EndsWith(".Resource+" + kind));
        }

        internal static string ResourceFile(string folder, string file)
        {
            return Path.Combine(AppContext.BaseDirectory, "Resources", folder, file);
        }

        // A text of a layout or a string resource: "@string/NAME" is read from Strings.xml.
        internal static string Text(string value)
        {
            if (value == null || !value.StartsWith("@string/"))
            {
                return value;
            }

            return XDocument.Load(ResourceFile("values", "Strings.xml")).Root.Elements("string")
                .Single(element => "@string/" + (string)element.Attribute("name") == value).Value;
        }

        internal static void Print(string line)
        {
            Console.WriteLine(line);
        }

        // The main thread: the app's awaits continue here, and Run goes on until its async void methods have ended.
        private class Looper : SynchronizationContext
        {
            private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
            private int _operations;

            public override void Post(SendOrPostCallback d, object state)
            {
                _queue.Add(() => d(state));
            }

            public override void OperationStarted()
            {
                Interlocked.Increment(ref _operations);
            }

            public override void OperationCompleted()
            {
                Interlocked.Decrement(ref _operations);
                _queue.Add(() => { });
            }

            public void Run(Action action)
            {
                var previous = Current;
                SetSynchronizationContext(this);

                try
                {
                    action();

                    while (_operations > 0 || _queue.Count > 0)
                    {
                        _queue.Take()();
                    }
                }
                finally
                {
                    SetSynchronizationContext(previous);
                }
            }
        }
    }
}
