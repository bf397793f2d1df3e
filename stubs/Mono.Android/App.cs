// Stand-in for Xamarin's Mono.Android, Android.App: activities, services, pending intents, the alarm manager and
// the time picker, each doing the phone's work (see Phone.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class Activity : Context
    {
        private Activity _caller;
        private int _requestCode;
        private Result _resultCode = Result.Canceled;
        private Intent _resultData;

        internal View Content { get; private set; }

        public Intent Intent { get; set; }

        public LayoutInflater LayoutInflater => new LayoutInflater();

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected internal virtual void OnStop()
        {
        }

        protected internal virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public void SetContentView(int layoutResID)
        {
            Content = LayoutInflater.Inflate(layoutResID, null, false);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return Content.FindViewById<T>(id);
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            // Unlike Android, which starts the new activity later, this stub builds it and runs
            // its OnCreate (with a null bundle) at once, then calls this activity's OnStop
            // straight after.
            Open(intent, this, requestCode);
            OnStop();
        }

        internal static void Open(Intent intent, Activity caller, int requestCode)
        {
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            activity._caller = caller;
            activity._requestCode = requestCode;
            Phone.Activities.Add(activity);
            activity.OnCreate(null);
        }

        public void SetResult(Result resultCode)
        {
            _resultCode = resultCode;
        }

        public void SetResult(Result resultCode, Intent data)
        {
            _resultCode = resultCode;
            _resultData = data;
        }

        public void Finish()
        {
            Phone.Activities.Remove(this);
            // The caller's OnActivityResult runs at once inside Finish, whereas Android delivers
            // the result later, when the caller comes back to the front.
            _caller?.OnActivityResult(_requestCode, _resultCode, _resultData);
        }
    }

    public class Application : Context
    {
        public static Context Context { get; } = new Application();
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1
    }

    public abstract class Service : Context
    {
        public abstract IBinder OnBind(Intent intent);

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            return StartCommandResult.Sticky;
        }
    }

    public enum StartCommandResult
    {
        Sticky = 1
    }

    [Flags]
    public enum StartCommandFlags
    {
    }

    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public bool MainLauncher { get; set; }

        public string Icon { get; set; }
    }

    public class ServiceAttribute : Attribute
    {
    }

    public class PendingIntent
    {
        internal int RequestCode { get; private set; }

        internal Intent Intent { get; private set; }

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            var key = (requestCode, intent.Component);

            if (!Phone.PendingIntents.TryGetValue(key, out var pending))
            {
                Phone.PendingIntents[key] = pending = new PendingIntent { RequestCode = requestCode, Intent = intent };
            }
            else if (flags.HasFlag(PendingIntentFlags.UpdateCurrent))
            {
                pending.Intent = intent;
            }

            return pending;
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 134217728
    }

    public class AlarmManager
    {
        public const long IntervalDay = 86400000L;

        private readonly Dictionary<PendingIntent, (long Trigger, long Interval)> _alarms = new Dictionary<PendingIntent, (long, long)>();

        public void SetRepeating(AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
        {
            // The alarm type is ignored and nothing fires by the clock: a stored alarm goes off
            // only when GoOff is called, unlike Android's AlarmManager, which fires it at the
            // trigger time.
            _alarms[operation] = (triggerAtMillis, intervalMillis);

            var minute = DateTimeOffset.FromUnixTimeMilliseconds((triggerAtMillis + 30000) / 60000 * 60000).LocalDateTime;
            Phone.Print($"alarm set: #{operation.RequestCode} {operation.Intent.Component.Name} at {minute:yyyy-MM-dd HH:mm}, every {intervalMillis / 60000} min");
        }

        public void Cancel(PendingIntent operation)
        {
            _alarms.Remove(operation);
            Phone.Print($"alarm cancelled: #{operation.RequestCode}");
        }

        internal bool GoOff()
        {
            if (_alarms.Count == 0)
            {
                return false;
            }

            var (operation, alarm) = _alarms.MinBy(pair => pair.Value.Trigger);
            _alarms[operation] = (alarm.Trigger + alarm.Interval, alarm.Interval);

            Phone.Print($"alarm: #{operation.RequestCode} {operation.Intent.Component.Name}");
            var receiver = (BroadcastReceiver)Activator.CreateInstance(operation.Intent.Component);
            receiver.OnReceive(Application.Context, operation.Intent);
            return true;
        }
    }

    public enum AlarmType
    {
        RtcWakeup = 0
    }

    public class TimePickerDialog
    {
        private readonly EventHandler<TimeSetEventArgs> _callBack;
        private readonly int _hourOfDay;
        private readonly int _minute;

        public TimePickerDialog(Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView)
        {
            _callBack = callBack;
            _hourOfDay = hourOfDay;
            _minute = minute;
        }

        public void Show()
        {
            // Show only records the picker and prints its starting time, where Android shows a
            // dialog; the context and is24HourView arguments are ignored.
            Phone.Picker = this;
            Phone.Print($"time picker: {_hourOfDay:00}:{_minute:00}");
        }

        internal void Set(int hourOfDay, int minute)
        {
            Phone.Picker = null;
            _callBack(this, new TimeSetEventArgs(hourOfDay, minute));
        }

        public class TimeSetEventArgs : EventArgs
        {
            public TimeSetEventArgs(int hourOfDay, int minute)
            {
                HourOfDay = hourOfDay;
                Minute = minute;
            }

            public int HourOfDay { get; }

            public int Minute { get; }
        }
    }
}
