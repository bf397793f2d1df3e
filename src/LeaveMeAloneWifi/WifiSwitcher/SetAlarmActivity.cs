/*
 * Lets the user enter or change one alarm's name, time and wifi direction, and returns them to
 * MainActivity as extras. Started with a positive Id, it prefills from that alarm in
 * MainActivity.Alarms and sends the Id back; otherwise the result counts as a new alarm. The time
 * travels as the field's text and the helper parses it again, so this screen only checks that it
 * parses.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using System;
using System.Linq;

namespace WifiSwitcher
{
    [Activity(Label = "Leave me alone Wifi")]
    public class SetAlarmActivity : Activity
    {
        /// <summary>
        /// True means the alarm turns wifi on; stays false until the enable radio is seen checked.
        /// </summary>
        private bool _enable;

        /// <summary>
        /// Null for a new alarm, so the Id extra is returned only for an edit.
        /// </summary>
        private int? _id = null;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.SetAlarm);

            InitControls();

        }

        private void InitControls()
        {
            var edTime = FindViewById<EditText>(Resource.Id.edtxtTime);
            edTime.Click += Time_Click;

            var edName = FindViewById<EditText>(Resource.Id.edtxtName);

            var btnCancel = FindViewById<Button>(Resource.Id.btnBack);
            btnCancel.Click += Cancel_Click;

            var btnAccept = FindViewById<Button>(Resource.Id.btnAccept);
            btnAccept.Click += Ok_Click;

            var radioGroup = FindViewById<RadioGroup>(Resource.Id.radioGroupEnableOrDisable);
            radioGroup.CheckedChange += RadioGroup_CheckedChange;

            if (Intent.HasExtra("Id"))
            {
                var id = Intent.GetIntExtra("Id", 0);

                // Ids start at 1, so 0, the default for a missing value, is treated as no alarm.
                if (id > 0)
                {
                    _id = id;

                    // Single throws if MainActivity.Alarms holds no alarm with this id.
                    var alarm = MainActivity.Alarms.Single(al => al.Id == id);

                    edTime.Text = alarm.AlarmTime.ToLocalTime().ToString("HH:mm");
                    edName.Text = alarm.Name;

                    if (alarm.Enable)
                    {
                        radioGroup.Check(Resource.Id.radioButtonEnable);
                    }
                    else
                    {
                        radioGroup.Check(Resource.Id.radioButtonDisable);
                    }
                }
            }

            // Catches an enable radio already checked by the layout, which the handler never
            // reports; with neither radio checked _enable stays false.
            if (radioGroup.CheckedRadioButtonId == Resource.Id.radioButtonEnable)
            {
                _enable = true;
            }

        }

        void RadioGroup_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
        {
            if (e.CheckedId == Resource.Id.radioButtonEnable)
            {
                _enable = true;
                return;
            }

            _enable = false;
        }

        void Ok_Click(object sender, EventArgs e)
        {
            var edTime = FindViewById<EditText>(Resource.Id.edtxtTime);
            var edName = FindViewById<EditText>(Resource.Id.edtxtName);

            DateTime time = DateTime.MinValue;

            // TryParse only validates; the raw text, not the parsed value, is what goes back.
            if (!DateTime.TryParse(edTime.Text, out time))
            {
                Toast.MakeText(this, Resource.String.TimeNotValid, ToastLength.Long).Show();
                return;
            }

            if ( _id != null)
                Intent.PutExtra("Id", _id.Value);

            
            // The extras go on the Intent that started this activity, which is then handed back as
            // the result.
            Intent.PutExtra("enableOrDisable", _enable);
            Intent.PutExtra("time", edTime.Text);
            Intent.PutExtra("name", edName.Text);

            SetResult(Result.Ok, Intent);
            Finish();
        }

        void Cancel_Click(object sender, EventArgs e)
        {
            SetResult(Result.Canceled);
            Finish();
        }

        void Time_Click(object sender, EventArgs e)
        {
            new TimePickerDialog(
                this,
                TimePickerCallback,
                DateTime.Now.Hour,
                DateTime.Now.Minute,
                true
                ).Show();
        }

        void TimePickerCallback(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            var edTime = FindViewById<EditText>(Resource.Id.edtxtTime);

            // Pads to two digits, so 7 and 5 give "07:05", the same HH:mm form used for prefill.
            var hour = e.HourOfDay < 10 ? "0" + e.HourOfDay : e.HourOfDay.ToString();
            var minute = e.Minute < 10 ? "0" + e.Minute : e.Minute.ToString();

            edTime.Text = string.Format("{0}:{1}", hour, minute);
        }


    }
}
