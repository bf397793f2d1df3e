/*
 * Schedules alarms under a partial wake lock: an intent carrying one alarm as JSON sets or cancels
 * just that alarm, and any other start, including a sticky restart with a null intent, rereads the
 * save file when the in-memory list is empty and reschedules every alarm. Returning Sticky asks
 * the system to restart the service after it is killed.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using System.IO;
using Newtonsoft.Json;

namespace WifiSwitcher
{
    [Service]
    public class AlarmScheduleService : Service
    {

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        [return: GeneratedEnum]
        public override StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
        {
            HockeyApp.CrashManager.Register(this, MainActivity.AppId);



            var powerManager = PowerManager.FromContext(this);

            var wakeLock = powerManager.NewWakeLock(WakeLockFlags.Partial, "LeaveMeAloneAlarmScheduler");

            wakeLock.Acquire();

            if (intent != null && intent.HasExtra("Alarm"))
            {
                ScheduleAlarm(intent.GetStringExtra("Alarm"));
            }
            else
            {
                ScheduleAllAlarms();
            }

            wakeLock.Release();

            return StartCommandResult.Sticky;
        }

        private void ScheduleAlarm(string alarm)
        {
            // This is a deserialized copy, so AlarmTime and Started changed by SetAlarms are not
            // written back to MainActivity.Alarms.
            var wifiAlarm = JsonConvert.DeserializeObject<WifiAlarm>(alarm);

            SetOrStopAlarm(wifiAlarm);

        }

        private void SetOrStopAlarm(WifiAlarm wifiAlarm)
        {

            if (wifiAlarm.Started)
            {
                wifiAlarm.SetAlarms(this);
                return;
            }

            wifiAlarm.StopAlarms(this);
            
        }

        private void ScheduleAllAlarms()
        {
            var helper = new AlarmHelper(this);

            if (MainActivity.Alarms.Count == 0 && File.Exists(helper.GetSaveFile()))
            {
                helper.LoadFromSaveFile();
            }

            foreach (var wifiAlarm in MainActivity.Alarms)
            {
                SetOrStopAlarm(wifiAlarm);
            }
        }
    }
}
