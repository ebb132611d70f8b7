/*
 * Switches the vibrator on with aVibratorOn(1), blocks the calling thread for ms milliseconds,
 * then switches it off.
 */
using System.Threading;
using DeviceApi;

namespace telrebex.coletor.cehoneywell.Util
{
    public class LED
    {
        // Vibra o coletor por ms milissegundos
        public void Vibrate(int ms)
        {
            CDeviceApi deviceApi = new CDeviceApi();
            deviceApi.aVibratorOn(1);
            Thread.Sleep(ms);
            deviceApi.aVibratorOn(0);
        }
    }
}
