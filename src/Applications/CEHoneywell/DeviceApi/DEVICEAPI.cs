/*
 * Gives CDeviceApi one named uint index for each device setting or query. Most are copied from
 * members of the _UTIL, _VERINFO, _SYSINFO, _SYSTEM, _POWER, _TOUCH, _KEYBD, _PHONE, _WIFI,
 * _VIBRATOR and _LED enums. Five groups (BACKLIGHT, GPS, BT, BUZZER and GSENSOR) are built here as
 * a major number shifted into the high 16 bits plus a small index. DeviceTests reads the vibrator
 * state with DeviceApiGet and VIBRATOR_ON. The empty structs at the end exist only so their
 * marshalled size can be taken. Because these are const, their numbers are compiled into each
 * caller, so an assembly built against old values keeps them until it is rebuilt.
 */
using System.Runtime.InteropServices;

namespace DeviceApi
{
      // Indices that CDeviceApi hands to DeviceApiSet/DeviceApiGet, taken from the enums of EnumApiInfoF.cs.
      class DEVICEAPI
      {
            // Groups that have no enum of their own: base from _MAJOR, as the other groups' bases are.
            const uint BACKLIGHT = (uint)_MAJOR.DEVICEAPI_MAJORI_BACKLIGHT << 16;
            /// <summary>
            /// Shifting by 16 leaves the low 16 bits for the index, so a group holds indices up to
            /// 65535 without reaching the next major. If the major were 3, GPS would be 0x30000 and
            /// GPS_POWER_ON 0x30001.
            /// </summary>
            const uint GPS = (uint)_MAJOR.DEVICEAPI_MAJORI_GPS << 16;
            const uint BT = (uint)_MAJOR.DEVICEAPI_MAJORI_BT << 16;
            const uint BUZZER = (uint)_MAJOR.DEVICEAPI_MAJORI_BUZZER << 16;
            const uint GSENSOR = (uint)_MAJOR.DEVICEAPI_MAJORI_GSENSOR << 16;

            /// <summary>
            /// Names here need not match the enum member: DEVICE_REBOOT is
            /// _UTIL.DEVICEAPI_UTIL_REBOOT. When tracing a call, follow the value, not the name.
            /// </summary>
            public const uint DEVICE_REBOOT = (uint)_UTIL.DEVICEAPI_UTIL_REBOOT;
            public const uint DISPLAY_ORIENTATION = (uint)_UTIL.DEVICEAPI_UTIL_DISPLAY_ORIENTATION;
            public const uint TASKBAR_SHOW = (uint)_UTIL.DEVICEAPI_UTIL_TASKBAR_SHOW;

            /// <summary>
            /// The DEVINFO_ prefix spans two enums: _VERINFO for these version entries and _SYSINFO
            /// below. The prefix alone does not tell which group an index belongs to.
            /// </summary>
            public const uint DEVINFO_HARDWAREVERSION = (uint)_VERINFO.DEVICEAPI_VERINFO_HW_REVISION;
            public const uint DEVINFO_HARDWAREMODEL = (uint)_VERINFO.DEVICEAPI_VERINFO_HW_MODEL;
            public const uint DEVINFO_CPLDVERSION = (uint)_VERINFO.DEVICEAPI_VERINFO_CPLD;
            public const uint DEVINFO_CPLD_MINOR_VERSION = (uint)_VERINFO.DEVICEAPI_VERINFO_CPLD_MINOR;
            public const uint DEVINFO_DMD_VERSION = (uint)_VERINFO.DEVICEAPI_VERINFO_DMD;
            public const uint DEVINFO_SBOOT = (uint)_VERINFO.DEVICEAPI_VERINFO_SBOOT_INFO;
            public const uint DEVINFO_EBOOT = (uint)_VERINFO.DEVICEAPI_VERINFO_EBOOT_INFO;
            public const uint DEVINFO_IPL = (uint)_VERINFO.DEVICEAPI_VERINFO_IPL_INFO;
            public const uint DEVINFO_OS = (uint)_VERINFO.DEVICEAPI_VERINFO_OS_INFO;
            public const uint DEVINFO_OS_MAJORVERSION = (uint)_VERINFO.DEVICEAPI_VERINFO_OS_MAJOR_VERSION;

            public const uint DEVINFO_MODEL_NUMBER = (uint)_SYSINFO.DEVICEAPI_SYSINFO_MODEL_NUMBER;
            public const uint DEVINFO_PRODUCT_NUMBER = (uint)_SYSINFO.DEVICEAPI_SYSINFO_PRODUCT_NUMBER;
            public const uint DEVINFO_SERIAL_NUMBER = (uint)_SYSINFO.DEVICEAPI_SYSINFO_SERIAL_NUMBER;
            public const uint DEVINFO_UUID = (uint)_SYSINFO.DEVICEAPI_SYSINFO_UUID;
            public const uint DEVINFO_LICENSE_KEY = (uint)_SYSINFO.DEVICEAPI_SYSINFO_LICENSE_KEY;
            public const uint DEVINFO_BOOT_TYPE = (uint)_SYSINFO.DEVICEAPI_SYSINFO_BOOT_TYPE;
            public const uint DEVINFO_LANGUAGE = (uint)_SYSINFO.DEVICEAPI_SYSINFO_LANGUAGE;
            public const uint DEVINFO_SCANNER_TYPE = (uint)_SYSINFO.DEVICEAPI_SYSINFO_SCANNER_TYPE;
            public const uint DEVINFO_BT_MAC = (uint)_SYSINFO.DEVICEAPI_SYSINFO_BT_MAC;
            public const uint DEVINFO_WLAN_MAC = (uint)_SYSINFO.DEVICEAPI_SYSINFO_WLAN_MAC;
            public const uint DEVINFO_SPECIAL_PARTNUMBER = (uint)_SYSINFO.DEVICEAPI_SYSINFO_SPECIAL_PART_NUMBER;
            public const uint DEVINFO_MANUFACTURE_DATE = (uint)_SYSINFO.DEVICEAPI_SYSINFO_MANUFACTURE_DATE;
            public const uint DEVINFO_KEYBOARD_TYPE = (uint)_SYSINFO.DEVICEAPI_SYSINFO_KEYBOARD_TYPE;
            public const uint DEVINFO_TOUCH_TYPE = (uint)_SYSINFO.DEVICEAPI_SYSINFO_TOUCH_TYPE;
            public const uint DEVINFO_DISPLAY_TYPE = (uint)_SYSINFO.DEVICEAPI_SYSINFO_DISPLAY_TYPE;
            public const uint DEVINFO_BLUETOOTH = (uint)_SYSINFO.DEVICEAPI_SYSINFO_BLUETOOTH_TYPE;
            public const uint DEVINFO_WLAN = (uint)_SYSINFO.DEVICEAPI_SYSINFO_WLAN_TYPE;
            public const uint DEVINFO_WWAN = (uint)_SYSINFO.DEVICEAPI_SYSINFO_WWAN_TYPE;
            public const uint DEVINFO_GPS = (uint)_SYSINFO.DEVICEAPI_SYSINFO_GPS_TYPE;
            public const uint DEVINFO_NAND = (uint)_SYSINFO.DEVICEAPI_SYSINFO_NAND_TYPE;
            public const uint DEVINFO_CAMERA = (uint)_SYSINFO.DEVICEAPI_SYSINFO_CAMERA_TYPE;
            public const uint DEVINFO_RFID = (uint)_SYSINFO.DEVICEAPI_SYSINFO_RFID_TYPE;
            public const uint DEVINFO_SCANNER_SN = (uint)_SYSINFO.DEVICEAPI_SYSINFO_SCANNER_SN;
            public const uint DEVINFO_SCANNER_FOCUS = (uint)_SYSINFO.DEVICEAPI_SYSINFO_SCANNER_FOCUS;
            public const uint DEVINFO_IMAGER_INFO = (uint)_SYSINFO.DEVICEAPI_SYSINFO_IMAGER_INFO;
            public const uint DEVINFO_ODM_TRACKING_NO = (uint)_SYSINFO.DEVICEAPI_SYSINFO_ODM_TRACKING_NUMBER;
            public const uint DEVINFO_DEVICE_ID = (uint)_SYSINFO.DEVICEAPI_SYSINFO_DEVICEID;

            /// <summary>
            /// Soft reset, OS image update and the serial debug switch come from _SYSTEM, while
            /// DEVICE_REBOOT above comes from _UTIL, so they are separate indices.
            /// </summary>
            public const uint DEVICE_SOFTRESET = (uint)_SYSTEM.DEVICEAPI_SYSTEM_SOFT_RESET;
            public const uint UPDATE_OSIMAGE = (uint)_SYSTEM.DEVICEAPI_SYSTEM_UPDATE_OS_IMAGE;
            public const uint DEBUG_SERIAL_ENABLE = (uint)_SYSTEM.DEVICEAPI_SYSTEM_DEBUG_SERIAL_ENABLE;

            /// <summary>
            /// POWER_BATTERY_LEVEL_THRESHOLD maps to DEVICEAPI_POWER_BATTERY_THRESHOLD. DeviceTests
            /// writes a one-byte threshold and reads the same byte back through CDeviceApi.
            /// </summary>
            public const uint POWER_BATTERY_SUSPEND = (uint)_POWER.DEVICEAPI_POWER_BATTERY_SUSPEND_TIME;
            public const uint POWER_EXTERNAL_SUSPEND = (uint)_POWER.DEVICEAPI_POWER_EXTERNAL_SUSPEND_TIME;
            public const uint POWER_IPM_MODE = (uint)_POWER.DEVICEAPI_POWER_IPM_MODE;
            public const uint POWER_BATTERY_INFO = (uint)_POWER.DEVICEAPI_POWER_BATTERY_INFO;
            public const uint POWER_BATTERY_HEALTH = (uint)_POWER.DEVICEAPI_POWER_BATTERY_HEALTH;
            public const uint POWER_BATTERY_LEVEL_THRESHOLD = (uint)_POWER.DEVICEAPI_POWER_BATTERY_THRESHOLD;
            public const uint POWER_POWER_BUTTON = (uint)_POWER.DEVICEAPI_POWER_BUTTON_ENABLE;

            public const uint TOUCHSCREEN_ENABLE = (uint)_TOUCH.DEVICEAPI_TOUCH_ENABLE;

            /// <summary>
            /// KEYBD_BACKLIGHT_BRIGHTNESS is a keyboard index from _KEYBD, separate from the
            /// display's BACKLIGHT_BRIGHTNESS_VALUE built below. DeviceTests sets them to different
            /// values (9 and 5) and checks that each comes back unchanged.
            /// </summary>
            public const uint KEYBD_TYPE = (uint)_KEYBD.DEVICEAPI_KEYBD_TYPE;
            public const uint KEYBD_MULTITAP_DELAY = (uint)_KEYBD.DEVICEAPI_KEYBD_MULTITAP_DELAY;
            public const uint KEYBD_KEY_INPUT_STATE = (uint)_KEYBD.DEVICEAPI_KEYBD_INPUT_STATE;
            public const uint KEYBD_LOAD_KEYMAP = (uint)_KEYBD.DEVICEAPI_KEYBD_KEYMAP;
            public const uint KEYBD_GET_KEYMAP_ID = (uint)_KEYBD.DEVICEAPI_KEYBD_KEYMAP_ID;
            public const uint KEYBD_PROGRAMMABLE_KEY = (uint)_KEYBD.DEVICEAPI_KEYBD_PROGRAMABLE_KEY;
            public const uint KEYBD_INPUT_MODE = (uint)_KEYBD.DEVICEAPI_KEYBD_INPUT_MODE;
            public const uint KEYBD_TRIGGER_TYPE = (uint)_KEYBD.DEVICEAPI_KEYBD_TRIGGER_TYPE;
            public const uint KEYBD_KEY_ENABLE = (uint)_KEYBD.DEVICEAPI_KEYBD_KEYENABLE;
            public const uint KEYBD_KEY_ENABLE_ALL = (uint)_KEYBD.DEVICEAPI_KEYBD_KEYENABLEALL;
            public const uint KEYBD_BACKLIGHT_ENABLE = (uint)_KEYBD.DEVICEAPI_KEYBD_BACKLIGHTENABLE;
            public const uint KEYBD_BACKLIGHT_TIMEOUT = (uint)_KEYBD.DEVICEAPI_KEYBD_BACKLIGHTTIMEOUT;
            public const uint KEYBD_BACKLIGHT_BRIGHTNESS = (uint)_KEYBD.DEVICEAPI_KEYBD_BACKLIGHTBRIGHTNESS;
            public const uint KEYBD_BACKLIGHT_ON = (uint)_KEYBD.DEVICEAPI_KEYBD_BACKLIGHTON;

            /// <summary>
            /// These are hand-numbered from 1 on the BACKLIGHT base, as are the GPS, BT, BUZZER and
            /// GSENSOR entries, so index 0 of each base goes unused. A new entry needs the next
            /// free number in its group, since two equal constants would address the same setting.
            /// </summary>
            public const uint DISPLAY_BACKLIGHT_ENABLE = BACKLIGHT + 1;
            public const uint BACKLIGHT_BRIGHTNESS_VALUE = BACKLIGHT + 2;
            public const uint BACKLIGHT_ALWAYS_ON = BACKLIGHT + 3;

            public const uint PHONE_POWER_ON = (uint)_PHONE.DEVICEAPI_PHONE_POWER_ON;

            public const uint GPS_POWER_ON = GPS + 1;

            /// <summary>
            /// The WiFi entries all come from _WIFI, unlike the eleven BT indices below, which are
            /// built here.
            /// </summary>
            public const uint WIFI_POWER_ON = (uint)_WIFI.DEVICEAPI_WIFI_POWER_ON;
            public const uint WIFI_MODULE_NAME = (uint)_WIFI.DEVICEAPI_WIFI_MODULE_NAME;
            public const uint WIFI_DRIVER_VERSION = (uint)_WIFI.DEVICEAPI_WIFI_DRIVER_VERSION;
            public const uint WIFI_FIRMWARE_VERSION = (uint)_WIFI.DEVICEAPI_WIFI_FIRMWARE_VERSION;
            public const uint WIFI_MAC_ADDRESS = (uint)_WIFI.DEVICEAPI_WIFI_MAC_ADDRESS;

            /// <summary>
            /// The BT indices run from 1 to 11 without gaps. BT_MAC_ADDRESS is BT + 11, a different
            /// index from DEVINFO_BT_MAC in _SYSINFO.
            /// </summary>
            public const uint BT_INITIALIZE = BT + 1;
            public const uint BT_TERMIATE = BT + 2;
            public const uint BT_POWER_ON = BT + 3;
            public const uint BT_PAIRING_COUNT = BT + 4;
            public const uint BT_PAIRING_INFO = BT + 5;
            public const uint BT_CREATE_SERIAL_PAIRING = BT + 6;
            public const uint BT_CLEAR_SERIAL_PAIRING = BT + 7;
            public const uint BT_CLEAR_ALL_PAIRINGS = BT + 8;
            public const uint BT_SET_PIN_CODE = BT + 9;
            public const uint BT_MODULE_NAME = BT + 10;
            public const uint BT_MAC_ADDRESS = BT + 11;

            /// <summary>
            /// System volume and decode volume are separate indices. DeviceTests sets the decode
            /// volume to 3 and reads 3 back.
            /// </summary>
            public const uint BUZZER_SYSTEM_VOLUME = BUZZER + 1;
            public const uint BUZZER_DECODE_VOLUME = BUZZER + 2;
            public const uint BUZZER_PLAY = BUZZER + 3;

            /// <summary>
            /// DeviceTests.Vibrator reads the current vibrator state through DeviceApiGet with this
            /// index, which is how the tests see the effect of aVibratorOn and LED.Vibrate.
            /// </summary>
            public const uint VIBRATOR_ON = (uint)_VIBRATOR.DEVICEAPI_VIBRATOR_ON;

            public const uint LED_CONTROL = (uint)_LED.DEVICEAPI_LED_CONTROL;

            /// <summary>
            /// The accelerometer reading is the only index in the GSENSOR group.
            /// </summary>
            public const uint GSENSOR_ACCEL_XYZ = GSENSOR + 1;
      }

      // Structures that CDeviceApi only measures with Marshal.SizeOf.
      [StructLayout(LayoutKind.Sequential)]
      struct IMAGEINFO_T { }

      /// <summary>
      /// Each of these structs has no fields, so Marshal.SizeOf reports 1 byte for it, and that is
      /// the size CDeviceApi obtains for each of these types.
      /// </summary>
      [StructLayout(LayoutKind.Sequential)]
      struct BATTERY_INFO { }

      [StructLayout(LayoutKind.Sequential)]
      struct BATTERY_THRESHOLD { }

      [StructLayout(LayoutKind.Sequential)]
      struct KEYBD_PROGRAMMABLE_KEY { }

      [StructLayout(LayoutKind.Sequential)]
      struct BTPINCODEPARAM_T { }
}
