/*
 * Operations MainActivity uses on its alarm helper, so the Helper property can take another
 * implementation.
 */
using System.Threading.Tasks;

namespace WifiSwitcher
{
    public interface IAlarmHelper
    {
        void CreateAlarm(string name, string time, bool enable);

        void EditAlarm(int id, string name, string time, bool enable);

        Task LoadFromSaveFileAsync();

        string GetSaveFile();

        Task SaveAlarmsAsync();
    }
}
