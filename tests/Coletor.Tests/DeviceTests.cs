/*
 * Checks that settings made through CDeviceApi come back through the matching getters. Also checks
 * that LED.Vibrate switches the vibrator on and then off, reading the state straight from
 * DeviceApiGet with VIBRATOR_ON. The vibrator state is shared with DescargaLojaPRILALIOTests, and
 * the tests run one at a time because Screen.cs turns off parallel tests.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using DeviceApi;
using telrebex.coletor.cehoneywell.Util;
using Xunit;

namespace Coletor.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// Allocates four unmanaged bytes, asserts that the getter reports success, and reads the
        /// bytes as a 32-bit value. The bytes are freed even when the assertion fails.
        /// </summary>
        static uint Read(Func<IntPtr, bool> get)
        {
            IntPtr p = Marshal.AllocHGlobal(4);
            try
            {
                Assert.True(get(p));
                return (uint)Marshal.ReadInt32(p);
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
        }

        internal static uint Vibrator()
        {
            // No input buffer; the state is written to p.
            return Read(p => CDeviceApi.DeviceApiGet(DEVICEAPI.VIBRATOR_ON, IntPtr.Zero, 0, 0, p));
        }

        [Fact]
        public void SettingsComeBackThroughTheIndexThatNamesThem()
        {
            CDeviceApi api = new CDeviceApi();
            Assert.True(api.bDeviceApi);
            Assert.True(api.aDisplaySetBkltBrightness(5));
            Assert.True(api.aKeybdSetBacklightBrightness(9));
            Assert.True(api.aBuzzerSetDecodeVolume(3));
            Assert.True(api.aGPSSetPowerState(1));
            Assert.True(api.aBtEnable(2));
            Assert.Equal(5u, Read(api.aBacklightGetValue));
            Assert.Equal(9u, Read(api.aKeybdGetBacklightBrightness));
            Assert.Equal(3u, Read(api.aBuzzerGetDecodeVolume));
            Assert.Equal(1u, Read(api.aGpsGetPowerOn));
            Assert.Equal(2u, Read(api.aBtStatus));

            // One byte matches the size Marshal.SizeOf gives the fieldless BATTERY_THRESHOLD.
            // Zeroing the byte before the get shows that 42 really came back.
            IntPtr threshold = Marshal.AllocHGlobal(1);
            Marshal.WriteByte(threshold, 42);
            Assert.True(api.aDeviceSetBatteryThreshold(threshold));
            Marshal.WriteByte(threshold, 0);
            Assert.True(api.aBatteryGetThreshold(threshold));
            Assert.Equal(42, Marshal.ReadByte(threshold));
            Marshal.FreeHGlobal(threshold);
        }

        [Fact]
        public void VibrateSwitchesTheVibratorOnThenOff()
        {
            // Starting from 7 means the 1 and then the 0 read below can only come from Vibrate.
            new CDeviceApi().aVibratorOn(7);
            Thread vibrating = new Thread(() => new LED().Vibrate(400));
            vibrating.Start();
            // 150 ms into the 400 ms vibration the state should be 1, and after Join it should be
            // 0.
            Thread.Sleep(150);
            Assert.Equal(1u, Vibrator());
            vibrating.Join();
            Assert.Equal(0u, Vibrator());
        }
    }
}
