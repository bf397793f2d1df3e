/*
 * Holds one alarm, serialized to JSON for the save file and service intents, and registers or
 * cancels its daily repeating system alarm. Each PendingIntent uses the alarm's Id as request
 * code, so alarms do not replace one another and StopAlarms can rebuild a matching one.
 */
using System;
using Android.Content;
using Newtonsoft.Json;

namespace WifiSwitcher
{
    public class WifiAlarm
    {
        public int Id { get; set; }

        public DateTime AlarmTime { get; set; }

        public string Name { get; set; }

        public bool Enable { get; set; }

        public bool Started { get; set; }
        
        public void SetAlarms(Context context)
        {
            AlarmTime = AlarmHelper.FixAlarmTime(AlarmTime);

            // The UTC gap to the next occurrence is added to the current epoch milliseconds; 9.5
            // hours ahead gives 34,200,000 ms.
            var triggerTime = AlarmTime - DateTime.UtcNow;

            var intent = new Intent(context, typeof(WifiSwitchAlarmReceiver));
            intent.PutExtra("enableWifi", Enable);

            var pendInt = Android.App.PendingIntent.GetBroadcast(context, Id, intent, Android.App.PendingIntentFlags.UpdateCurrent);

            var manager = (Android.App.AlarmManager)context.GetSystemService(Context.AlarmService);

            manager.SetRepeating(Android.App.AlarmType.RtcWakeup, Java.Lang.JavaSystem.CurrentTimeMillis() + (long)triggerTime.TotalMilliseconds, Android.App.AlarmManager.IntervalDay, pendInt);

            Started = true;
        }

        public void StopAlarms(Context context)
        {
            //Stop
            var stopIntent = new Intent(context, typeof(WifiSwitchAlarmReceiver));

            // PendingIntent matching ignores extras, so this matches the one SetAlarms registered
            // without repeating enableWifi.
            var stopPendInt = Android.App.PendingIntent.GetBroadcast(context, Id, stopIntent, Android.App.PendingIntentFlags.UpdateCurrent);

            var manager = (Android.App.AlarmManager)context.GetSystemService(Context.AlarmService);

            manager.Cancel(stopPendInt);  //Cancela lo q hubiera antes
        }


    }
}
