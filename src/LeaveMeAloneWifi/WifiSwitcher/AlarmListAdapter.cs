/*
 * Binds each alarm to a recycled row showing name, local time, wifi direction and a started
 * switch, plus a remove icon. The switch and icon send the alarm as JSON to AlarmScheduleService
 * to set or cancel its system alarm; removal also drops it from the list and saves the file.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using Android.Content;
using Newtonsoft.Json;

namespace WifiSwitcher
{
    public class AlarmListAdapter : BaseAdapter<WifiAlarm>
    {
        private Activity _context;
        private List<WifiAlarm> _alarmList;
        /// <summary>
        /// Maps each row view to the alarm it currently shows, because recycled rows are rebound to
        /// other positions while their handlers stay the same.
        /// </summary>
        private Dictionary<View, WifiAlarm> _rowAlarms = new Dictionary<View, WifiAlarm>();

        public AlarmListAdapter(Activity context, List<WifiAlarm> list)
        {
            _context = context;
            _alarmList = list;
        }

        public override int Count => _alarmList.Count;

        public override WifiAlarm this[int position] => _alarmList[position];

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;

            // Handlers go only on newly inflated rows; attaching them on every rebind would stack
            // duplicates on a recycled view.
            var initClickEvent = false;

            if (view == null)
            {
                view = _context.LayoutInflater.Inflate(Resource.Layout.AlarmRowItem, parent, false);

                initClickEvent = true;
            }

            var switchRow = view.FindViewById<Switch>(Resource.Id.rowStarted);

            var item = this[position];
            // Updated before Checked is set, so a CheckedChange raised by rebinding acts on the
            // alarm now shown, not the row's previous one.
            _rowAlarms[view] = item;

            view.FindViewById<TextView>(Resource.Id.rowName).Text = item.Name;
            view.FindViewById<TextView>(Resource.Id.rowTime).Text = item.AlarmTime.ToLocalTime().ToString("HH:mm");
            view.FindViewById<TextView>(Resource.Id.rowEnable).Text = item.Enable ? _context.GetString(Resource.String.Enable) : _context.GetString(Resource.String.Disable);
            switchRow.Checked = item.Started;

            var imageView = view.FindViewById<ImageView>(Resource.Id.imageRemove);
            imageView.Clickable = true;

            if (initClickEvent)
            {
                // The lambdas look the alarm up at event time through _rowAlarms rather than
                // capturing item.
                switchRow.CheckedChange += (s, e) => StartedChanged(s, e, _rowAlarms[view]);
                imageView.Click += (s, e) => RemoveAlarm(s, e, _rowAlarms[view]);
            }


            return view;
        }

        /// <summary>
        /// Started is cleared before the JSON copy is sent so the service cancels the system alarm
        /// rather than setting it; the file is saved before the list redraws.
        /// </summary>
        private async void RemoveAlarm(object sender, EventArgs e, WifiAlarm alarm)
        {
            //Clear Alarm
            alarm.Started = false;

            var intent = new Intent(_context, typeof(AlarmScheduleService));
            intent.PutExtra("Alarm", JsonConvert.SerializeObject(alarm));

            _context.StartService(intent);

            //Remove Alarm from Stored Collection and Static Collection
            _alarmList.RemoveAll(al => al.Id == alarm.Id);
            await new AlarmHelper(_context).SaveAlarmsAsync();

            NotifyDataSetChanged();
        }

        private void StartedChanged(object sender, CompoundButton.CheckedChangeEventArgs e, WifiAlarm alarm)
        {
            alarm.Started = e.IsChecked;

            var intent = new Intent(_context, typeof (AlarmScheduleService));
            intent.PutExtra("Alarm", JsonConvert.SerializeObject(alarm));

            _context.StartService(intent);
        }

    }
}
