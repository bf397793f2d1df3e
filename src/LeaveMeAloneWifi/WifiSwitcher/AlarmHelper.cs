/*
 * Creates, edits, loads and saves the alarms in the shared MainActivity.Alarms list, and moves
 * times to their next future occurrence. Create and edit change the list in memory, then hand a
 * JSON copy of the alarm to AlarmScheduleService to set or cancel its system alarm; nothing is
 * written to disk there, only through SaveAlarmsAsync. When the save file has content, loading
 * replaces the list object itself.
 */
using Android.Content;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace WifiSwitcher
{
    public class AlarmHelper : IAlarmHelper
    {
        private Context _context;
        private const string _saveFileName = "AloneTimes.txt";


        public AlarmHelper(Context context)
        {
            _context = context;
        }

        public void CreateAlarm(string name, string time, bool enable)
        {
            // Ids run one above the current maximum, starting at 1 for an empty list; with ids 1
            // and 4 the next is 5.
            var id = MainActivity.Alarms.Count == 0 ? 1 : MainActivity.Alarms.Max(al => al.Id) + 1;

            var wifiAlarm = new WifiAlarm
            {
                Id = id,
                Name = name,
                AlarmTime = FixAlarmTime(time).ToUniversalTime(),
                Enable = enable,
                Started = true
            };

            MainActivity.Alarms.Add(wifiAlarm);

            var intent = new Intent(_context, typeof(AlarmScheduleService));
            intent.PutExtra("Alarm", JsonConvert.SerializeObject(wifiAlarm));

            _context.StartService(intent);


            Toast.MakeText(_context, _context.GetString(Resource.String.AloneTimeCreated), ToastLength.Long).Show();
        }

        /// <summary>
        /// DateTime.Parse of a bare time such as "07:30" gives that time today, local; at 09:00 it
        /// is past, so the result becomes 07:30 tomorrow.
        /// </summary>
        public static DateTime FixAlarmTime(string time)
        {
            var currentTime = DateTime.Parse(time);

            if (DateTime.Now > currentTime)
                currentTime = currentTime.AddDays(1);

            return currentTime;
        }

        /// <summary>
        /// Rolls a stored UTC time forward in whole days until it is after UTC now, keeping the
        /// time of day: an alarm saved three days ago comes back as its next occurrence.
        /// </summary>
        public static DateTime FixAlarmTime(DateTime time)
        {
            while (DateTime.Now.ToUniversalTime() > time)
                time = time.AddDays(1);

            return time;
        }

        public void EditAlarm(int id, string name, string time, bool enable)
        {
            // Single throws unless exactly one alarm has this id; Started is kept, so the service
            // sets or cancels according to the row switch.
            var alarm = MainActivity.Alarms.Single(al => al.Id == id);
            alarm.Name = name;
            alarm.AlarmTime = FixAlarmTime(time).ToUniversalTime();
            alarm.Enable = enable;

            var intent = new Intent(_context, typeof (AlarmScheduleService));
            intent.PutExtra("Alarm", JsonConvert.SerializeObject(alarm));

            _context.StartService(intent);

            Toast.MakeText(_context, _context.GetString(Resource.String.AloneTimeEdited), ToastLength.Long).Show();

        }

        public void LoadFromSaveFile()
        {
            string json = "";
            // StreamReader throws on a missing file, so callers check File.Exists first; a blank
            // file leaves the list untouched.
            using (var streamReader = new StreamReader(GetSaveFile()))
            {
                 json = streamReader.ReadToEnd();
            }

            if (!string.IsNullOrWhiteSpace(json))
            {
                MainActivity.Alarms = JsonConvert.DeserializeObject<List<WifiAlarm>>(json);
            }        
        }

        public async Task LoadFromSaveFileAsync()
        {
            string json = "";
            using (var streamReader = new StreamReader(GetSaveFile()))
            {
                json = await streamReader.ReadToEndAsync();
            }

            if (!string.IsNullOrWhiteSpace(json))
            {
                MainActivity.Alarms = JsonConvert.DeserializeObject<List<WifiAlarm>>(json);
            }

        }

        public async Task SaveAlarmsAsync()
        {
            var json = JsonConvert.SerializeObject(MainActivity.Alarms);

            var saveFile = GetSaveFile();

            using (var streamWriter = new StreamWriter(saveFile, false))
            {
                await streamWriter.WriteAsync(json);
            }

        }

        public string GetSaveFile()
        {

           return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), _saveFileName);

        }





    }
}
