/*
 * Handles the broadcast fired by a WifiAlarm, turning wifi on or off as its enableWifi extra says,
 * on by default, and showing a toast.
 */
using System.Net.NetworkInformation;
using Android.Content;
using Android.Widget;
using Android.Net;
using Android.App;
using Android.Net.Wifi;

namespace WifiSwitcher
{
    [BroadcastReceiver]
    public class WifiSwitchAlarmReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            var enableWifi = intent.GetBooleanExtra("enableWifi", true);

            ChangeWifiStatus(enableWifi);

            Toast.MakeText(context, Resource.String.AloneTimeOccured, ToastLength.Long).Show();
        }

        private void ChangeWifiStatus(bool enable)
        {
            // If the service is not a WifiManager, nothing changes, yet the toast still shows.
            if (Application.Context.GetSystemService(Context.WifiService) is WifiManager wifiManager)
            {
                wifiManager.SetWifiEnabled(enable);
            }
        }


    }
}
