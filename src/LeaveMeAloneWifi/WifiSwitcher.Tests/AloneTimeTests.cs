/*
 * Drives the alone-time app through Phone the way a user would, then checks the screen and the
 * captured console lines (toasts, alarm calls, Wi-Fi changes). Each test gets a new temporary HOME
 * with a Documents folder, an empty static MainActivity.Alarms and a freshly started Phone. The
 * helpers find views by resource id on the activity in front. They wrap taps in Phone.Run, so
 * async work a tap starts has ended before the next assertion. Dispose restores the console and
 * HOME and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android;
using Android.App;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Xunit;

namespace WifiSwitcher.Tests
{
    // Each test switches the phone on with an empty home folder, and runs the app as the user does, through the stand-in.
    public class AloneTimeTests : IDisposable
    {
        /// <summary>
        /// Receives everything written to Console, which is where Phone.Print sends each line a
        /// person would see.
        /// </summary>
        private readonly StringWriter _printed = new StringWriter();
        private readonly TextWriter _console = Console.Out;
        private readonly string _previousHome = Environment.GetEnvironmentVariable("HOME");
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own folder.
        /// </summary>
        private readonly string _home = Directory.CreateTempSubdirectory().FullName;

        public AloneTimeTests()
        {
            Directory.CreateDirectory(Path.Combine(_home, "Documents"));
            // HOME is switched before the phone starts, so anything the app saves under the home
            // folder goes into this test's folder.
            Environment.SetEnvironmentVariable("HOME", _home);
            Console.SetOut(_printed);
            // Alarms is static and outlives the previous test's instance, so it must be emptied
            // here or rows would leak between tests.
            MainActivity.Alarms = new List<WifiAlarm>();
            // Start drops all activities, services, pending intents, alarms and Wi-Fi state left
            // by an earlier test.
            Phone.Start(typeof(MainActivity).Assembly);
        }

        public void Dispose()
        {
            Console.SetOut(_console);
            Environment.SetEnvironmentVariable("HOME", _previousHome);
            Directory.Delete(_home, true);
        }

        /// <summary>
        /// One entry per printed line; blank lines are dropped, so an empty capture gives an empty
        /// array.
        /// </summary>
        private string[] Printed => _printed.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);

        /// <summary>
        /// Uses the app's own AlarmHelper, so the tests read and write exactly the file the app
        /// uses.
        /// </summary>
        private static string SaveFile => new AlarmHelper(Application.Context).GetSaveFile();

        private static ListView List => View<ListView>(Resource.Id.ltvAlarms);

        /// <summary>
        /// Phone.Front is null after Home, so calling this then throws.
        /// </summary>
        private static T View<T>(int id) where T : View => Phone.Front.FindViewById<T>(id);

        private static void Tap(int id) => Phone.Run(() => View<View>(id).PerformClick());

        private static void TapInRow(int position, int id) => Phone.Run(() => List.GetChildAt(position).FindViewById<View>(id).PerformClick());

        private static void GoOff() => Phone.Run(() => Phone.GoOff());

        private static string Row(int position)
        {
            var row = List.GetChildAt(position);
            // Example row: "Saved1 | 07:30 | Disable | on", from name, time, enable text and the
            // Started switch.
            var texts = new[] { Resource.Id.rowName, Resource.Id.rowTime, Resource.Id.rowEnable }.Select(id => row.FindViewById<TextView>(id).Text);
            return string.Join(" | ", texts.Append(row.FindViewById<Switch>(Resource.Id.rowStarted).Checked ? "on" : "off"));
        }

        /// <summary>
        /// Types the time straight into the field instead of using the picker, and taps the Disable
        /// radio only when asked.
        /// </summary>
        private static void Create(string name, string time, bool disable)
        {
            Tap(Resource.Id.buttonNew);
            View<EditText>(Resource.Id.edtxtName).Text = name;
            View<EditText>(Resource.Id.edtxtTime).Text = time;

            if (disable)
            {
                Tap(Resource.Id.radioButtonDisable);
            }

            Tap(Resource.Id.btnAccept);
        }

        private static void Save(params WifiAlarm[] alarms) => File.WriteAllText(SaveFile, JsonConvert.SerializeObject(alarms));

        private static WifiAlarm Saved(int id, string time, bool enable, bool started)
        {
            // The time is parsed as local today and stored in UTC, as the app's save file holds
            // it.
            return new WifiAlarm { Id = id, Name = "Saved" + id, AlarmTime = DateTime.Parse(time).ToUniversalTime(), Enable = enable, Started = started };
        }

        private static string AlarmSet(int requestCode, string time)
        {
            var next = DateTime.Parse(time);
            // A time already past today moves to tomorrow: at 09:00, "07:30" gives tomorrow 07:30,
            // while "18:00" stays today.
            next = next < DateTime.Now ? next.AddDays(1) : next;
            return $"alarm set: #{requestCode} WifiSwitchAlarmReceiver at {next:yyyy-MM-dd HH:mm}, every 1440 min";
        }

        [Fact]
        public void LaunchShowsTheNewButtonAndAnEmptyList()
        {
            Phone.Run(Phone.Launch);

            Assert.Equal("New", View<Button>(Resource.Id.buttonNew).Text);
            Assert.Equal(0, List.ChildCount);
        }

        [Fact]
        public void LaunchListsTheSavedAloneTimes()
        {
            Save(Saved(1, "07:30", false, true), Saved(2, "18:00", true, false));

            Phone.Run(Phone.Launch);

            Assert.Equal("Saved1 | 07:30 | Disable | on", Row(0));
            Assert.Equal("Saved2 | 18:00 | Enable | off", Row(1));
        }

        [Fact]
        public void CreatingAddsTheRowAndSetsItsAlarm()
        {
            Phone.Run(Phone.Launch);
            Tap(Resource.Id.buttonNew);
            View<EditText>(Resource.Id.edtxtName).Text = "Work";
            // Tapping the time field must open the picker, or SetTime finds none and the row check
            // below fails.
            Tap(Resource.Id.edtxtTime);
            Phone.Run(() => Phone.SetTime(7, 30));
            Tap(Resource.Id.radioButtonDisable);
            Tap(Resource.Id.btnAccept);

            Assert.IsType<MainActivity>(Phone.Front);
            Assert.Equal("Work | 07:30 | Disable | on", Row(0));
            // The first alarm created gets request code 1.
            Assert.Equal(new[] { AlarmSet(1, "07:30"), "toast: Alone time created" }, Printed.TakeLast(2));

            GoOff();
            Assert.Contains("wifi: off", Printed);
        }

        [Fact]
        public void EditingFillsTheFormAndChangesTheRowAndItsAlarm()
        {
            Phone.Run(Phone.Launch);
            Create("Work", "07:30", true);

            Phone.Run(() => List.PerformItemClick(List.GetChildAt(0), 0, 0));

            Assert.Equal("Work", View<EditText>(Resource.Id.edtxtName).Text);
            Assert.Equal("07:30", View<EditText>(Resource.Id.edtxtTime).Text);
            Assert.True(View<RadioButton>(Resource.Id.radioButtonDisable).Checked);

            View<EditText>(Resource.Id.edtxtName).Text = "Gym";
            View<EditText>(Resource.Id.edtxtTime).Text = "08:15";
            Tap(Resource.Id.radioButtonEnable);
            Tap(Resource.Id.btnAccept);

            Assert.Equal(1, List.ChildCount);
            Assert.Equal("Gym | 08:15 | Enable | on", Row(0));
            // Still request code 1 after the edit, so the alarm is replaced and no second one is
            // added.
            Assert.Equal(new[] { AlarmSet(1, "08:15"), "toast: Alone time edited" }, Printed.TakeLast(2));
        }

        [Fact]
        public void AWrongTimeOrBackAddsNothing()
        {
            Phone.Run(Phone.Launch);
            Tap(Resource.Id.buttonNew);
            View<EditText>(Resource.Id.edtxtName).Text = "Work";
            Tap(Resource.Id.btnAccept);

            Assert.IsType<SetAlarmActivity>(Phone.Front);
            // Exactly one line, proving nothing else was printed since launch.
            Assert.Equal(new[] { "toast: The time is not valid" }, Printed);

            Tap(Resource.Id.btnBack);

            Assert.IsType<MainActivity>(Phone.Front);
            Assert.Equal(0, List.ChildCount);
            Assert.Empty(MainActivity.Alarms);
        }

        [Fact]
        public void FixAlarmTimeGivesTheNextTimeToCome()
        {
            var earlier = DateTime.Now.AddMinutes(-1);
            var later = DateTime.Now.AddMinutes(1);

            // The "s" format round-trips through the string overload: a minute ago moves to
            // tomorrow, a minute ahead stays today.
            Assert.Equal(earlier.Date.AddDays(1), AlarmHelper.FixAlarmTime(earlier.ToString("s")).Date);
            Assert.Equal(later.Date, AlarmHelper.FixAlarmTime(later.ToString("s")).Date);
            // The DateTime overload given a UTC time three days back must land within the coming
            // day.
            Assert.InRange(AlarmHelper.FixAlarmTime(DateTime.UtcNow.AddDays(-3)) - DateTime.UtcNow, TimeSpan.Zero, TimeSpan.FromDays(1));
        }

        [Fact]
        public void TheSwitchStopsAndStartsTheAlarm()
        {
            Phone.Run(Phone.Launch);
            Create("Work", "07:30", true);

            TapInRow(0, Resource.Id.rowStarted);

            Assert.Equal("alarm cancelled: #1", Printed.Last());
            // Called directly, not through GoOff, to read false: once cancelled, no alarm is left
            // to fire.
            Assert.False(Phone.GoOff());

            TapInRow(0, Resource.Id.rowStarted);

            Assert.Equal(AlarmSet(1, "07:30"), Printed.Last());
        }

        [Fact]
        public void RemovingOneOfTwoKeepsTheOther()
        {
            Phone.Run(Phone.Launch);
            Create("Work", "07:30", true);
            Create("Home", "18:00", false);

            TapInRow(0, Resource.Id.imageRemove);
            GoOff();
            // Both calls fire #2, because the alarm repeats every day; #1 must not fire once
            // removed.
            GoOff();

            Assert.Equal(1, List.ChildCount);
            Assert.Equal("Home | 18:00 | Enable | on", Row(0));
            Assert.Contains("alarm cancelled: #1", Printed);
            Assert.Equal(2, Printed.Count(line => line == "alarm: #2 WifiSwitchAlarmReceiver"));
            Assert.Equal(new[] { 2 }, JsonConvert.DeserializeObject<List<WifiAlarm>>(File.ReadAllText(SaveFile)).Select(alarm => alarm.Id));

            TapInRow(0, Resource.Id.rowStarted);
            // The remaining alarm keeps request code 2; ids are not renumbered after a removal.
            Assert.Equal("alarm cancelled: #2", Printed.Last());
        }

        [Fact]
        public void HomeKeepsTheAloneTimesForTheNextLaunch()
        {
            Phone.Run(Phone.Launch);
            Create("Work", "07:30", true);
            Phone.Run(Phone.Home);

            // The list is cleared and the phone restarted, so the row below can only come back
            // from the save file.
            MainActivity.Alarms = new List<WifiAlarm>();
            Phone.Start(typeof(MainActivity).Assembly);
            Phone.Run(Phone.Launch);

            Assert.Equal("Work | 07:30 | Disable | on", Row(0));
        }

        [Fact]
        public void AloneTimesGoOffInTimeOrderAndSwitchWifi()
        {
            Phone.Run(Phone.Launch);
            // One and two hours ahead keep their order even across midnight, since both then fall
            // on tomorrow.
            Create("Off", DateTime.Now.AddHours(1).ToString("HH:mm"), true);
            Create("On", DateTime.Now.AddHours(2).ToString("HH:mm"), false);

            GoOff();
            GoOff();

            var wentOff = new[] { "alarm: #1 WifiSwitchAlarmReceiver", "wifi: off", "toast: Alone time: Wifi switched", "alarm: #2 WifiSwitchAlarmReceiver", "wifi: on", "toast: Alone time: Wifi switched" };
            Assert.Equal(wentOff, Printed.TakeLast(6));
        }

        [Fact]
        public void RestartSetsTheSavedStartedAlarmsAndCancelsTheOthers()
        {
            Phone.Run(Phone.Restart);
            // With no save file yet, a restart must set and cancel nothing.
            Assert.Empty(Printed);

            Save(Saved(1, "07:30", false, true), Saved(2, "18:00", true, false));

            Phone.Run(Phone.Restart);

            // Saved1 is started, so its alarm is set; Saved2 is not, so its alarm is cancelled.
            Assert.Equal(new[] { AlarmSet(1, "07:30"), "alarm cancelled: #2" }, Printed);
        }
    }
}
