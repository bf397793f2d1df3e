/*
 * Shows the alarm list and routes creating and editing through SetAlarmActivity. The static Alarms
 * list is the state the other parts share: the helper fills and saves it, the adapter displays it,
 * the service reschedules from it. Ok results go to the helper's create or edit and then rebuild
 * the adapter; the list is saved whenever the activity stops.
 */
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using HockeyApp;
using System;
using System.Threading.Tasks;

namespace WifiSwitcher
{
    [Activity(Label = "@string/ApplicationName", MainLauncher = true, Icon = "@drawable/icon")]
    public class MainActivity : Activity
    {
        public static string AppId = "YOUR_HOCKEYAPP_APP_ID";

        /// <summary>
        /// Loading from the file replaces this object rather than filling it, so holders of the old
        /// reference do not see loaded alarms.
        /// </summary>
        public static List<WifiAlarm> Alarms = new List<WifiAlarm>();

        private IAlarmHelper _helper;

        /// <summary>
        /// Created lazily on first use; the setter lets another IAlarmHelper be put in first.
        /// </summary>
        public IAlarmHelper Helper
        {
            get
            {
                if (_helper == null)
                {
                    _helper = new AlarmHelper(this);
                }

                return _helper;
            }
            set { _helper = value; }
        }


        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            CrashManager.Register(this, AppId);

            Task task = null;

            // Loading starts before the layout is inflated and is awaited only before the adapter
            // is built, since the load assigns a new Alarms list and an earlier adapter would keep
            // the old one.
            if (File.Exists(Helper.GetSaveFile()))
            {
                task = Helper.LoadFromSaveFileAsync();
            }

            SetContentView(Resource.Layout.Main);

            var buttonNew = FindViewById<Button>(Resource.Id.buttonNew);
            buttonNew.Click += Button_Click;

            var lv = FindViewById<ListView>(Resource.Id.ltvAlarms);
            
            if (task != null)
            {
                await task;
            }

            lv.Adapter = new AlarmListAdapter(this, Alarms);
            lv.ChoiceMode = ChoiceMode.Single;
            lv.ItemClick += Lv_ItemClick;
        }


        protected override async void OnStop()
        {
            base.OnStop();

            await Helper.SaveAlarmsAsync();
        }

        private void Lv_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var lv = (ListView) sender;
            var adapter = lv.Adapter as AlarmListAdapter;

            var alarm = adapter[e.Position];

            Intent intent = new Intent(this, typeof(SetAlarmActivity));

            intent.PutExtra("Id", alarm.Id);

            StartActivityForResult(intent, (int)RequestCodes.EditAlarm);
        }



        void Button_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(SetAlarmActivity));

            StartActivityForResult(intent, (int)RequestCodes.SetAlarm);
        }

        enum RequestCodes
        {
            SetAlarm = 1,
            EditAlarm = 2
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (resultCode == Result.Ok)
            {
                // Canceled results skip this and the refresh. An edit result carries the Id
                // returned by SetAlarmActivity; the enable flag defaults to true if absent.
                switch ((RequestCodes)requestCode)
                {
                    case RequestCodes.SetAlarm:
                        Helper.CreateAlarm(data.GetStringExtra("name"), data.GetStringExtra("time"), data.GetBooleanExtra("enableOrDisable", true));
                        break;
                    case RequestCodes.EditAlarm:
                        Helper.EditAlarm(data.GetIntExtra("Id", 0), data.GetStringExtra("name"), data.GetStringExtra("time"), data.GetBooleanExtra("enableOrDisable", true));
                        break;
                }
                    
                RefreshAdapter();
            }
        }

        public void RefreshAdapter()
        {
            var lv = this.FindViewById<ListView>(Resource.Id.ltvAlarms);

            // A new adapter wraps the current Alarms object, which also discards the old adapter's
            // row map.
            lv.Adapter = new AlarmListAdapter(this, Alarms);
        }

    }
}
