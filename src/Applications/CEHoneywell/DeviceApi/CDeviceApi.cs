/*
 * Wraps a native device-control library behind one C# class whose methods each forward to one of
 * two exported functions: DeviceApiSet for writes and DeviceApiGet for reads, with a DEVICEAPI
 * constant choosing the setting or query. Creating an instance initializes the native library and
 * Close releases it, so device calls belong between the two. Scalar settings travel in the set
 * call's last integer argument. Reads come back through caller-supplied unmanaged pointers, either
 * a sized buffer or a single out value. Many methods are thin aliases that call another wrapper,
 * so two names reach the same native index.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;  // 使用 DllImport

namespace DeviceApi
{
      /// <summary>
      /// Holds no native handle of its own; its only state is the init flag and a version number.
      /// Every device call goes straight through the static imports, so all instances share
      /// whatever state the native library keeps.
      /// </summary>
      class CDeviceApi
      {
  
            /// <summary>
            /// Initializes the native library; the constructor calls it once and records the
            /// result. Default marshaling of a bool return reads a 4-byte Win32 BOOL, so any
            /// nonzero result becomes true.
            /// </summary>
            [DllImport("PM_DeviceApi.dll")]
 	    	     public static extern bool DeviceApiInit();
	          	          	          	
	          /// <summary>
	          /// Releases the native library; it is called from the constructor's failure branch
	          /// and from Close.
	          /// </summary>
	          [DllImport("PM_DeviceApi.dll")]
	          public static extern bool DeviceApiDeinit(); 
	          
	          /// <summary>
	          /// Generic write entry: the first argument picks the operation, p and size describe
	          /// an optional input buffer, and n carries a scalar value. Single-value setters pass
	          /// IntPtr.Zero and size 0 and put the value in n. Structure setters pass the pointer
	          /// and its marshaled size, with n at 0.
	          /// </summary>
	          [DllImport("PM_DeviceApi.dll")]
 	    	     public static extern bool DeviceApiSet(uint dwApiIndex, IntPtr p, uint size, uint n);
 	    	     
	          /// <summary>
	          /// Generic read entry with the same first four arguments plus pn, a pointer the
	          /// native side writes to. Single-value reads pass IntPtr.Zero and 0 for the buffer
	          /// and get the value through pn. Buffer reads pass the destination and a size, and
	          /// use pn either for a returned length or set it to IntPtr.Zero.
	          /// </summary>
	          [DllImport("PM_DeviceApi.dll")]
	          public static extern bool DeviceApiGet(uint dwApiIndex, IntPtr p, uint size, uint n, IntPtr pn);
	          
            /// <summary>
            /// Size handed to the native side for string, address and pairing buffers. The wrappers
            /// pass this constant, not the real length of the caller's buffer, so the buffer given
            /// should be at least this large.
            /// </summary>
            public const int MAX_PATH = 260;
            /// <summary>
            /// Result of DeviceApiInit, set in the constructor. None of the wrappers below check
            /// it, so callers read it themselves before making device calls.
            /// </summary>
            public bool bDeviceApi = false;
            /// <summary>
            /// Version taken from aDeviceApiGetVersion during construction; it stays 0 when
            /// initialization fails.
            /// </summary>
            uint dwVersion = 0;            			
		    	     		    	     
            
            // Constructor
            public CDeviceApi()
		        {	
                // A failed init is recorded in bDeviceApi rather than thrown, so a new instance
                // must be checked before use.
                bDeviceApi = DeviceApiInit();            

                if (bDeviceApi)
                {		            
                    // Read only after a successful init; the value comes from a managed constant,
                    // not from the native library.
                    dwVersion = aDeviceApiGetVersion();
                }
                else
                {
                    // A failed init is paired with an immediate DeviceApiDeinit, so the native
                    // side is released before the constructor returns.
                    DeviceApiDeinit();
                }                                    			
		        }
		        
		        /// <summary>
		        /// The finalizer is empty, so garbage collection never releases the native library;
		        /// Close must be called explicitly.
		        /// </summary>
		        ~CDeviceApi()
		        {}
		        
		        /// <summary>
		        /// Close calls DeviceApiDeinit without looking at bDeviceApi. Nothing in the class
		        /// initializes again afterwards, so device calls on a closed instance go to a
		        /// released library.
		        /// </summary>
		        public void Close()
		        {
		            DeviceApiDeinit ();
		        }

		        /// <summary>
		        /// Returns a hard-coded value with one version part per byte, highest part in the
		        /// top byte; no native call is made.
		        /// </summary>
		        public uint aDeviceApiGetVersion()
		        {
		            return 0x01010400; //1.1.4.0
		        }		        		
		        
            /// <summary>
            /// Sends only the operation index; buffer, size and value are all zero.
            /// </summary>
            public bool aDeviceReboot()
		        {
	             return DeviceApiSet(DEVICEAPI.DEVICE_REBOOT, IntPtr.Zero, 0, 0);
		        }
		        
		        /// <summary>
		        /// The orientation value goes in the scalar slot n; no buffer is sent.
		        /// </summary>
		        public bool aDisplaySetOrientation(uint dwDisplayOrientation)
		        {
	             return DeviceApiSet(DEVICEAPI.DISPLAY_ORIENTATION, IntPtr.Zero, 0, dwDisplayOrientation);
		        }	
		        
		        /// <summary>
		        /// The TASKBAR_SHOW index serves both this setter and the getter below; which
		        /// export is called decides the direction.
		        /// </summary>
		        public bool aTaskbarSetShow(uint dwShow)
		        {
	             return DeviceApiSet(DEVICEAPI.TASKBAR_SHOW, IntPtr.Zero, 0, dwShow);
		        }
		        
		        /// <summary>
		        /// pdwShow must point at writable unmanaged memory for one integer. The result
		        /// arrives through pn, with no input buffer.
		        /// </summary>
		        public bool aTaskbarGetShow(IntPtr pdwShow) //int* pdwShow
		        {
	             return DeviceApiGet(DEVICEAPI.TASKBAR_SHOW, IntPtr.Zero, 0, 0, pdwShow);
		        }
		        
		        /// <summary>
		        /// This is the single-value device-info read: no input buffer, value written
		        /// through pn. The reads below for hardware model, CPLD versions, OS major version,
		        /// boot type, language and the component types all use the same shape.
		        /// </summary>
		        public bool aDeviceGetHardwareVersion(IntPtr pdwHardwareVersion) //int* pdwHardwareVersion
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_HARDWAREVERSION, IntPtr.Zero, 0, 0, pdwHardwareVersion);
		        }
		        
		        public bool aDeviceGetHardwareModel(IntPtr pdwHardwareModel) //int* pdwHardwareModel
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_HARDWAREMODEL, IntPtr.Zero, 0, 0, pdwHardwareModel);
		        }
		        
		        public bool aDeviceGetCpldVersion(IntPtr pVersion) //int* pVersion
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_CPLDVERSION, IntPtr.Zero, 0, 0, pVersion);
		        }
		        
		        public bool aDeviceGetCpldMinorVersion(IntPtr pVersion) //int* pVersion
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_CPLD_MINOR_VERSION, IntPtr.Zero, 0, 0, pVersion);
		        }
		        
		        /// <summary>
		        /// String read with the size fixed at MAX_PATH; pdwSize receives, through pn, the
		        /// size the native side reports.
		        /// </summary>
		        public bool aDeviceGetDmdVersion(IntPtr wcsDmdVersion, IntPtr pdwSize) //wchar* wcsDmdVersion, int* pdwSize
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_DMD_VERSION, wcsDmdVersion, MAX_PATH, 0, pdwSize);
		        }
		        
		        /// <summary>
		        /// Structure read: the size is the marshaled size of IMAGEINFO_T, computed by
		        /// Marshal.SizeOf on each call, so pImageInfo must point at memory with that
		        /// layout. pn is IntPtr.Zero here. The Eboot, IPL and OS variants below differ only
		        /// in the index.
		        /// </summary>
		        public bool aDeviceGetSbootInfo(IntPtr pImageInfo) //IMAGEINFO_T* pImageInfo
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_SBOOT, pImageInfo, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(IMAGEINFO_T)), 0, IntPtr.Zero); 
		        }
		        
		        public bool aDeviceGetEbootInfo(IntPtr pImageInfo) //IMAGEINFO_T* pImageInfo
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_EBOOT, pImageInfo, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(IMAGEINFO_T)), 0, IntPtr.Zero); 
		        }
		        
		        public bool aDeviceGetIplInfo(IntPtr pImageInfo) //IMAGEINFO_T* pImageInfo
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_IPL, pImageInfo, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(IMAGEINFO_T)), 0, IntPtr.Zero); 
		        }
		        
		        public bool aDeviceGetOsInfo(IntPtr pImageInfo) //IMAGEINFO_T* pImageInfo
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_OS, pImageInfo, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(IMAGEINFO_T)), 0, IntPtr.Zero); 
		        }
		        
		        public bool aDeviceGetOsMajorVersion(IntPtr pMajorNum) //int* pMajorNum
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_OS_MAJORVERSION, IntPtr.Zero, 0, 0, pMajorNum);
		        }
		        
		        /// <summary>
		        /// Caller-sized buffer read: size is passed through unchanged and pn is
		        /// IntPtr.Zero, so no length comes back to the caller.
		        /// </summary>
		        public bool aDeviceGetModelNumber(IntPtr pdwModelNumber, uint size) //int* pdwModelNumber,uint size
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_MODEL_NUMBER, pdwModelNumber, size, 0, IntPtr.Zero);
		        }
		        
		        /// <summary>
		        /// Alias of aDeviceGetModelNumber, so both names read DEVINFO_MODEL_NUMBER with the
		        /// caller's size.
		        /// </summary>
		        public bool aDeviceGetModel(IntPtr pdwModelNumber, uint size) //int* pdwModelNumber, uint size
		        {
             return aDeviceGetModelNumber(pdwModelNumber, size);
		        }
		        
		        /// <summary>
		        /// Same caller-sized shape as aDeviceGetModelNumber. The serial number, UUID,
		        /// license key, special part number, manufacture date, scanner, imager, ODM
		        /// tracking and device ID reads follow it, each with its own index.
		        /// </summary>
		        public bool aDeviceGetProductNumber(IntPtr wcsProductNumber, uint size) //wchar* wcsProductNumber,uint size
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_PRODUCT_NUMBER, wcsProductNumber, size, 0, IntPtr.Zero);
		        }
		        
		        public bool aDeviceGetSerialNumber(IntPtr wcsSerialNumber, uint size) //wchar* wcsSerialNumber, uint size
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_SERIAL_NUMBER, wcsSerialNumber, size, 0, IntPtr.Zero);
		        }

		        public bool aDeviceGetUUID(IntPtr pUuid, uint size) //BYTE* pUuid,uint size
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_UUID, pUuid, size, 0, IntPtr.Zero);
		        }

		        public bool aDeviceGetLicenseKey(IntPtr wcsLicenseKey, uint size) //wchar* wcsLicenseKey,uint size
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_LICENSE_KEY, wcsLicenseKey, size, 0, IntPtr.Zero);
		        }
		        
		        public bool aDeviceGetBootType(IntPtr pdwBootType) //int* pdwBootType
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_BOOT_TYPE, IntPtr.Zero, 0, 0, pdwBootType);
		        }
		        
		        public bool aDeviceGetLanguage(IntPtr pdwLanguage) //int* pdwLanguage
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_LANGUAGE, IntPtr.Zero, 0, 0, pdwLanguage);
		        }
		        
		        public bool aDeviceGetScannerType(IntPtr pdwScannerType) //int* pdwScannerType
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_SCANNER_TYPE, IntPtr.Zero, 0, 0, pdwScannerType);
		        }
		        
		        /// <summary>
		        /// The size is a fixed 8 rather than a caller value, so wcsBtMac must cover at
		        /// least the 8 the native side is told it has.
		        /// </summary>
		        public bool aDeviceGetBtMac(IntPtr wcsBtMac) //wchar* wcsBtMac
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_BT_MAC, wcsBtMac, 8, 0, IntPtr.Zero);
		        }

		        /// <summary>
		        /// Same fixed size of 8 as the Bluetooth read above, on the WLAN index.
		        /// </summary>
		        public bool aDeviceGetWlanMac(IntPtr wcsWlanMac) //wchar* wcsWlanMac
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_WLAN_MAC, wcsWlanMac, 8, 0, IntPtr.Zero);
		        }
		        		        
		        public bool aDeviceGetSpecialPartNumber(IntPtr wcsSpecialPartNumber, uint size) //wchar* wcsSpecialPartNumber,uint size
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_SPECIAL_PARTNUMBER, wcsSpecialPartNumber, size, 0, IntPtr.Zero);
		        }

		        public bool aDeviceGetManufactureDate(IntPtr pManufactureDate, uint size) //wchar* pManufactureDate, uint size
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_MANUFACTURE_DATE, pManufactureDate, size, 0, IntPtr.Zero);
		        }
		        
		        public bool aDeviceGetKeyboardType(IntPtr pKeyboardType) //int* pKeyboardType
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_KEYBOARD_TYPE, IntPtr.Zero, 0, 0, pKeyboardType);
		        }
		        
		        public bool aDeviceGetTouchType(IntPtr pTouchType) //int* pTouchType
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_TOUCH_TYPE, IntPtr.Zero, 0, 0, pTouchType);
		        }
		        
		        public bool aDeviceGetDisplayType(IntPtr pDisplayType) //int* pDisplayType
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_DISPLAY_TYPE, IntPtr.Zero, 0, 0, pDisplayType);
		        }
		        
		        public bool aDeviceGetBluetoothType(IntPtr pBluetoothType) //int* pBluetoothType
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_BLUETOOTH, IntPtr.Zero, 0, 0, pBluetoothType);
		        }		        
		        
		        public bool aDeviceGetWlanType(IntPtr pWlanType) //int* pWlanType
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_WLAN, IntPtr.Zero, 0, 0, pWlanType);
		        }
		        
		        public bool aDeviceGetWwanType(IntPtr pWwanType) //int* pWwanType
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_WWAN, IntPtr.Zero, 0, 0, pWwanType);
		        }
		        
		        public bool aDeviceGetGpsType(IntPtr pGpsType) //int* pGpsType
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_GPS, IntPtr.Zero, 0, 0, pGpsType);
		        }
		        
		        public bool aDeviceGetNandType(IntPtr pNandType) //int* pNandType
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_NAND, IntPtr.Zero, 0, 0, pNandType);
		        }
		        
		        public bool aDeviceGetCameraType(IntPtr pCameraType) //int* pCameraType
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_CAMERA, IntPtr.Zero, 0, 0, pCameraType);
		        }
		        
		        public bool aDeviceGetRfidType(IntPtr pRfidType) //int* pRfidType
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_RFID, IntPtr.Zero, 0, 0, pRfidType);
		        }
		        
		        public bool aDeviceGetScannerSN(IntPtr pScannerSN, uint size) //wchar* pScannerSN, uint size
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_SCANNER_SN, pScannerSN, size, 0, IntPtr.Zero);
		        }
		        
		        public bool aDeviceGetScannerFocus(IntPtr pScannerFocus, uint size) //wchar* pScannerFocus, uint size
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_SCANNER_FOCUS, pScannerFocus, size, 0, IntPtr.Zero);
		        }
		        
		        public bool aDeviceGetImagerInfo(IntPtr pImagerInfo, uint size) //wchar* pImagerInfo, uint size
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_IMAGER_INFO, pImagerInfo, size, 0, IntPtr.Zero);
		        }
		        
		        public bool aDeviceGetOdmTrackingNumber(IntPtr pOdmTrackingNumber, uint size) //wchar* pOdmTrackingNumber, uint size
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_ODM_TRACKING_NO, pOdmTrackingNumber, size, 0, IntPtr.Zero);
		        }

		        public bool aDeviceGetDeviceId(IntPtr pDeviceId, uint size) //wchar* pDeviceId, uint size
		        {
	             return DeviceApiGet(DEVICEAPI.DEVINFO_DEVICE_ID, pDeviceId, size, 0, IntPtr.Zero);
		        }
				
		        /// <summary>
		        /// Like aDeviceReboot, sends only the index with every other argument zero.
		        /// </summary>
		        public bool aDeviceSoftReset()
		        {
	             return DeviceApiSet(DEVICEAPI.DEVICE_SOFTRESET, IntPtr.Zero, 0, 0);
		        }
		        
		        /// <summary>
		        /// The update mode travels in n; no image buffer is passed.
		        /// </summary>
		        public bool aDeviceUpdateOsImage(uint bUpdateMode)
		        {
	             return DeviceApiSet(DEVICEAPI.UPDATE_OSIMAGE, IntPtr.Zero, 0, bUpdateMode);
		        }
		        
		        /// <summary>
		        /// The DEBUG_SERIAL_ENABLE index is shared with the getter below.
		        /// </summary>
		        public bool aDeviceSetDebugSerialEnable(uint enable)
		        {
	             return DeviceApiSet(DEVICEAPI.DEBUG_SERIAL_ENABLE, IntPtr.Zero, 0, enable);
		        }

		        /// <summary>
		        /// Reads back the state written by the setter above, through pn.
		        /// </summary>
		        public bool aDeviceGetDebugSerialEnable(IntPtr pEnable) //BYTE* pEnable
		        {
	             return DeviceApiGet(DEVICEAPI.DEBUG_SERIAL_ENABLE, IntPtr.Zero, 0, 0, pEnable);
		        }
		        
		        /// <summary>
		        /// Battery and external-power suspend times use separate indices, each with a
		        /// matching getter below. The time value goes in n.
		        /// </summary>
		        public bool aDeviceSetBatterySuspendTime(uint dwSuspendTime)
		        {
	             return DeviceApiSet(DEVICEAPI.POWER_BATTERY_SUSPEND, IntPtr.Zero, 0, dwSuspendTime);
		        }
		        
		        public bool aDeviceSetExternalSuspendTime(uint dwSuspendTime)
		        {
	             return DeviceApiSet(DEVICEAPI.POWER_EXTERNAL_SUSPEND, IntPtr.Zero, 0, dwSuspendTime);
		        }
		        
		        public bool aDeviceGetBatterySuspendTime(IntPtr pdwSuspendTime) //uint* pdwSuspendTime
		        {
	             return DeviceApiGet(DEVICEAPI.POWER_BATTERY_SUSPEND, IntPtr.Zero, 0, 0, pdwSuspendTime);
		        }
		        
		        public bool aDeviceGetExternalSuspendTime(IntPtr pdwSuspendTime) // int* pdwSuspendTime
		        {
	             return DeviceApiGet(DEVICEAPI.POWER_EXTERNAL_SUSPEND, IntPtr.Zero, 0, 0, pdwSuspendTime);
		        }
		        
		        /// <summary>
		        /// The POWER_IPM_MODE index is shared by this setter and aIpmGetMode; the mode goes
		        /// in n.
		        /// </summary>
		        public bool aIpmSetMode(uint dwIpmMode)
		        {
	             return DeviceApiSet(DEVICEAPI.POWER_IPM_MODE, IntPtr.Zero, 0, dwIpmMode);
		        }
		        
		        public bool aIpmGetMode(IntPtr pdwIpmMode) //uint* pdwIpmMode
		        {
	             return DeviceApiGet(DEVICEAPI.POWER_IPM_MODE, IntPtr.Zero, 0, 0, pdwIpmMode);
		        }
		        
		        /// <summary>
		        /// The size passed is Marshal.SizeOf(BATTERY_INFO), so the buffer must match that
		        /// layout. aDeviceGetBatteryInfo below forwards here.
		        /// </summary>
		        public bool aBatteryGetInfo(IntPtr pBatteryInfo) //BATTERY_INFO* pBatteryInfo
		        {
	             return DeviceApiGet(DEVICEAPI.POWER_BATTERY_INFO, pBatteryInfo, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(BATTERY_INFO)), 0, IntPtr.Zero); 
		        }
		        
		        /// <summary>
		        /// The size is Marshal.SizeOf(typeof(byte)), which is 1, so the native side is told
		        /// it has one byte to fill at pHealth.
		        /// </summary>
		        public bool aDeviceGetBatteryHealth(IntPtr pHealth) //uint8 *health
		        {
	             return DeviceApiGet(DEVICEAPI.POWER_BATTERY_HEALTH, pHealth, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(byte)), 0, IntPtr.Zero);
		        }
		        
		        public bool aDeviceGetBatteryInfo(IntPtr pBatteryInfo) //BATTERY_INFO* pBatteryInfo
		        {
		             return aBatteryGetInfo(pBatteryInfo);
		        }		        

		        /// <summary>
		        /// Structure write: the pointer plus the marshaled size of BATTERY_THRESHOLD, with
		        /// n at 0. The struct must already be filled in unmanaged memory.
		        /// aDeviceSetBatteryThreshold forwards here.
		        /// </summary>
		        public bool aBatterySetThreshold(IntPtr pBatteryThreshold) //BATTERY_THRESHOLD* pBatteryThreshold
		        {
	             return DeviceApiSet(DEVICEAPI.POWER_BATTERY_LEVEL_THRESHOLD, pBatteryThreshold, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(BATTERY_THRESHOLD)), 0); 
		        }
		        
		        public bool aDeviceSetBatteryThreshold(IntPtr pBatteryThreshold) //BATTERY_THRESHOLD* pBatteryThreshold
		        {
		        	return aBatterySetThreshold(pBatteryThreshold);
		        }
		        
		        /// <summary>
		        /// Reads the same threshold structure back into the buffer rather than through pn.
		        /// aDeviceGetBatteryThreshold forwards here.
		        /// </summary>
		        public bool aBatteryGetThreshold(IntPtr pBatteryThreshold) //BATTERY_THRESHOLD* pBatteryThreshold
		        {
	             return DeviceApiGet(DEVICEAPI.POWER_BATTERY_LEVEL_THRESHOLD, pBatteryThreshold, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(BATTERY_THRESHOLD)), 0, IntPtr.Zero);
		        }
		        
		        public bool aDeviceGetBatteryThreshold(IntPtr pBatteryThreshold) //BATTERY_THRESHOLD* pBatteryThreshold
		        {
		        	return aBatteryGetThreshold(pBatteryThreshold);
		        }
		        
		        /// <summary>
		        /// Enable flag in n; aPowerButtonGetEnable reads it back through pn on the same
		        /// index.
		        /// </summary>
		        public bool aPowerButtonSetEnable(uint enable)
		        {
	             return DeviceApiSet(DEVICEAPI.POWER_POWER_BUTTON, IntPtr.Zero, 0, enable);
		        }
		        
		        public bool aPowerButtonGetEnable(IntPtr pEnabled) // uint* pEnabled
		        {
	             return DeviceApiGet(DEVICEAPI.POWER_POWER_BUTTON, IntPtr.Zero, 0, 0, pEnabled);
		        }

		        /// <summary>
		        /// aTouchSetEnable and aTouchGetEnable make the native calls;
		        /// aDeviceSetTouchScreenEnable and aDeviceGetTouchScreenEnable only forward to
		        /// them.
		        /// </summary>
		        public bool aTouchSetEnable(uint enable)
		        {
	             return DeviceApiSet(DEVICEAPI.TOUCHSCREEN_ENABLE, IntPtr.Zero, 0, enable);
		        }

		        public bool aDeviceSetTouchScreenEnable(uint enable)
		        {
		             return aTouchSetEnable(enable);
		        }

		        public bool aTouchGetEnable(IntPtr pEnabled) //uint* pEnabled
		        {
	             return DeviceApiGet(DEVICEAPI.TOUCHSCREEN_ENABLE, IntPtr.Zero, 0, 0, pEnabled);
		        }

		        public bool aDeviceGetTouchScreenEnable(IntPtr pEnabled) // uint* pEnabled
		        {
		             return aTouchGetEnable(pEnabled);
		        }
		        
		        /// <summary>
		        /// Uses KEYBD_TYPE, an index separate from DEVINFO_KEYBOARD_TYPE read by
		        /// aDeviceGetKeyboardType.
		        /// </summary>
		        public bool aKeybdGetType(IntPtr pdwKeybdType) //uint* pdwKeybdType
		        {
	             return DeviceApiGet(DEVICEAPI.KEYBD_TYPE, IntPtr.Zero, 0, 0, pdwKeybdType);
		        }
		        
		        /// <summary>
		        /// Multitap delay, key input state and input mode each pair a setter sending the
		        /// value in n with a getter reading it through pn.
		        /// </summary>
		        public bool aKeybdSetMultitapDelay(uint dwMultitapDelay)
		        {
	             return DeviceApiSet(DEVICEAPI.KEYBD_MULTITAP_DELAY, IntPtr.Zero, 0, dwMultitapDelay); 
		        }
		        
		        public bool aKeybdGetMultitapDelay(IntPtr pdwMultitapDelay) //uint* pdwMultitapDelay
		        {
	             return DeviceApiGet(DEVICEAPI.KEYBD_MULTITAP_DELAY, IntPtr.Zero, 0, 0, pdwMultitapDelay);
		        }
		        
		        public bool aKeybdSetKeyInputState(uint dwInputState)
		        {
	             return DeviceApiSet(DEVICEAPI.KEYBD_KEY_INPUT_STATE, IntPtr.Zero, 0, dwInputState);
		        }
		        
		        public bool aKeybdGetKeyInputState(IntPtr pdwInputState) //uint* pdwInputState
		        {
	             return DeviceApiGet(DEVICEAPI.KEYBD_KEY_INPUT_STATE, IntPtr.Zero, 0, 0, pdwInputState);
		        }
		        
		        /// <summary>
		        /// Loading goes through the read export. The file name buffer is the input with a
		        /// MAX_PATH size, and an error number comes back through pn. Only a pointer is
		        /// passed, so the name must already sit in unmanaged memory in the wide-character
		        /// form the trailing comment gives.
		        /// </summary>
		        public bool aKeybdLoadKeymap(IntPtr wcsKeymapFileName, IntPtr pdwErrNo) //wchar* wcsKeymapFileName, int* pdwErrNo
		        {
	             return DeviceApiGet(DEVICEAPI.KEYBD_LOAD_KEYMAP, wcsKeymapFileName, MAX_PATH, 0, pdwErrNo);
		        }
		        
		        /// <summary>
		        /// Keymap ID read into a MAX_PATH-sized buffer, with its size returned through
		        /// pdwSize.
		        /// </summary>
		        public bool aKeybdGetKeymapID(IntPtr wcsKeymapId, IntPtr pdwSize) //wchar* wcsKeymapId, uint* pdwSize
		        {
	             return DeviceApiGet(DEVICEAPI.KEYBD_GET_KEYMAP_ID, wcsKeymapId, MAX_PATH, 0, pdwSize);
		        }
		        
		        /// <summary>
		        /// Structure write sized by Marshal.SizeOf(KEYBD_PROGRAMMABLE_KEY), with n at 0.
		        /// </summary>
		        public bool aKeybdSetProgrammableKey(IntPtr pProgrammableKey) //KEYBD_PROGRAMMABLE_KEY* pProgrammableKey
		        {
	             return DeviceApiSet(DEVICEAPI.KEYBD_PROGRAMMABLE_KEY, pProgrammableKey, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(KEYBD_PROGRAMMABLE_KEY)), 0); 
		        }
		        
		        /// <summary>
		        /// Private counterpart that reads the same structure back into the buffer; it can
		        /// be called only inside the class.
		        /// </summary>
		        private bool aKeybdGetProgrammableKey(IntPtr pProgrammableKey) //KEYBD_PROGRAMMABLE_KEY* pProgrammableKey
		        {
	             return DeviceApiGet(DEVICEAPI.KEYBD_PROGRAMMABLE_KEY, pProgrammableKey, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(KEYBD_PROGRAMMABLE_KEY)), 0, IntPtr.Zero); 
		        }
		        
		        public bool aKeybdSetInputMode(uint dwInputMode)
		        {
	             return DeviceApiSet(DEVICEAPI.KEYBD_INPUT_MODE, IntPtr.Zero, 0, dwInputMode); 
		        }
		        
		        public bool aKeybdGetInputMode(IntPtr pdwInputMode) //uint* pdwInputMode
		        {
	             return DeviceApiGet(DEVICEAPI.KEYBD_INPUT_MODE, IntPtr.Zero, 0, 0, pdwInputMode);
		        }

		        /// <summary>
		        /// Packs both arguments into n: trigger in the upper 16 bits, type in the lower 16.
		        /// For trigger 2 and type 5 the value is (2&lt;&lt;16)+5 = 0x00020005. type is
		        /// masked to 16 bits so it cannot spill into the trigger half; trigger is not
		        /// masked, so its bits above 16 shift out of the 32-bit uint.
		        /// </summary>
		        public bool aKeybdSetTriggerType(uint trigger, uint type)
		        {
	             return DeviceApiSet(DEVICEAPI.KEYBD_TRIGGER_TYPE, IntPtr.Zero, 0, (trigger<<16)+(type&0xffff));
		        }

		        /// <summary>
		        /// Alias of aKeybdSetTriggerType, so the packing above applies.
		        /// </summary>
		        public bool aDeviceSetTriggerType(uint trigger, uint type)
		        {
		             return aKeybdSetTriggerType(trigger, type);
		        }
		        
		        /// <summary>
		        /// Unlike the setter, the read passes trigger unshifted in n to choose which
		        /// trigger to report, and the type comes back through pn.
		        /// </summary>
		        public bool aKeybdGetTriggerType(uint trigger, IntPtr pdwTriggerType) //uint* pdwTriggerType
		        {
	             return DeviceApiGet(DEVICEAPI.KEYBD_TRIGGER_TYPE, IntPtr.Zero, 0, trigger, pdwTriggerType);
		        }
		        
		        public bool aDeviceGetTriggerType(uint trigger, IntPtr pdwTriggerType) //uint* pdwTriggerType
		        {
		             return aKeybdGetTriggerType(trigger, pdwTriggerType);
		        }		        
		        
		        /// <summary>
		        /// Same packing as aKeybdSetTriggerType, with the scan code in the upper 16 bits
		        /// and the enable flag in the lower 16. Scan code 0x1C with enable 1 gives
		        /// 0x001C0001.
		        /// </summary>
		        public bool aKeybdSetKeyEnable(uint scancode, uint enable)
		        {
	             return DeviceApiSet(DEVICEAPI.KEYBD_KEY_ENABLE, IntPtr.Zero, 0, (scancode<<16)+(enable&0xffff));
		        }
		        
		        /// <summary>
		        /// Applies one enable value to every key through its own index, so no scan code is
		        /// packed.
		        /// </summary>
		        public bool aKeybdSetKeyEnableAll(uint enable)
		        {
	             return DeviceApiSet(DEVICEAPI.KEYBD_KEY_ENABLE_ALL, IntPtr.Zero, 0, enable); 
		        }
		        
		        /// <summary>
		        /// The scan code goes unshifted in n to pick the key; its enable state returns
		        /// through pn.
		        /// </summary>
		        public bool aKeybdGetKeyEnable(uint scancode, IntPtr pEnable) //uint* pEnable
		        {
	             return DeviceApiGet(DEVICEAPI.KEYBD_KEY_ENABLE, IntPtr.Zero, 0, scancode, pEnable);
		        }
		        
		        /// <summary>
		        /// Keyboard backlight enable, timeout, brightness and on-state each pair a setter
		        /// sending the value in n with a getter reading it through pn on the same index.
		        /// </summary>
		        public bool aKeybdSetBacklightEnable(uint enable)
		        {
	             return DeviceApiSet(DEVICEAPI.KEYBD_BACKLIGHT_ENABLE, IntPtr.Zero, 0, enable);
		        }
		        
		        public bool aKeybdGetBacklightEnable(IntPtr pEnable) //uint* pEnable
		        {
	             return DeviceApiGet(DEVICEAPI.KEYBD_BACKLIGHT_ENABLE, IntPtr.Zero, 0, 0, pEnable); 
		        }
		        
		        public bool aKeybdSetBacklightTimeout(uint timeout)
		        {
	             return DeviceApiSet(DEVICEAPI.KEYBD_BACKLIGHT_TIMEOUT, IntPtr.Zero, 0, timeout); 
		        }
		        
		        public bool aKeybdGetBacklightTimeout(IntPtr pTimeout) //uint* pTimeout
		        {
	             return DeviceApiGet(DEVICEAPI.KEYBD_BACKLIGHT_TIMEOUT, IntPtr.Zero, 0, 0, pTimeout);
		        }
		        
		        public bool aKeybdSetBacklightBrightness(uint timeout)
		        {
	             return DeviceApiSet(DEVICEAPI.KEYBD_BACKLIGHT_BRIGHTNESS, IntPtr.Zero, 0, timeout);
		        }
		        
		        public bool aKeybdGetBacklightBrightness(IntPtr pTimeout) //uint* pTimeout
		        {
	             return DeviceApiGet(DEVICEAPI.KEYBD_BACKLIGHT_BRIGHTNESS, IntPtr.Zero, 0, 0, pTimeout);
		        }
		        
		        public bool aKeybdSetBacklightOn(uint on)
		        {
	             return DeviceApiSet(DEVICEAPI.KEYBD_BACKLIGHT_ON, IntPtr.Zero, 0, on);
		        }
		        
		        public bool aKeybdGetBacklightOn(IntPtr pOn) //uint* pOn
		        {
	             return DeviceApiGet(DEVICEAPI.KEYBD_BACKLIGHT_ON, IntPtr.Zero, 0, 0, pOn);
		        }
		        
		        /// <summary>
		        /// aBacklightSetEnable and aBacklightGetEnable make the native calls;
		        /// aDisplayBkltEnable and the private aDisplayGetBkltState only forward to them.
		        /// </summary>
		        public bool aBacklightSetEnable(uint enable)
		        {
	             return DeviceApiSet(DEVICEAPI.DISPLAY_BACKLIGHT_ENABLE, IntPtr.Zero, 0, enable); 
		        }
		        
		        public bool aDisplayBkltEnable(uint enable)
		        {
		             return aBacklightSetEnable(enable);
		        }
		        
		        public bool aBacklightGetEnable(IntPtr pEnable) //uint* pEnable
		        {
	             return DeviceApiGet(DEVICEAPI.DISPLAY_BACKLIGHT_ENABLE, IntPtr.Zero, 0, 0, pEnable);
		        }
		        
		         private bool aDisplayGetBkltState(IntPtr pEnable) //uint* pEnable   private member
		        {
	             return aBacklightGetEnable(pEnable);
		        }
		        
		        /// <summary>
		        /// Brightness goes in n; aDisplaySetBkltBrightness and aDisplayGetBkltBrightness
		        /// forward to this pair.
		        /// </summary>
		        public bool aBacklightSetValue(uint dwValue)
		        {
	             return DeviceApiSet(DEVICEAPI.BACKLIGHT_BRIGHTNESS_VALUE, IntPtr.Zero, 0, dwValue);
		        }
		        
		        public bool aDisplaySetBkltBrightness(uint dwValue)
		        {
		             return aBacklightSetValue(dwValue);
		        }
		        
		        public bool aBacklightGetValue(IntPtr pdwValue) //uint* pdwValue
		        {
	             return DeviceApiGet(DEVICEAPI.BACKLIGHT_BRIGHTNESS_VALUE, IntPtr.Zero, 0, 0, pdwValue);
		        }
		        
		        public bool aDisplayGetBkltBrightness(IntPtr pdwValue) //uint* pdwValue
		        {
		             return aBacklightGetValue(pdwValue);
		        }
		        
		        /// <summary>
		        /// The always-on flag pairs with aBacklightGetAlwaysOn on the same index.
		        /// </summary>
		        public bool aBacklightSetAlwaysOn(uint dwAlwaysOn)
		        {
	             return DeviceApiSet(DEVICEAPI.BACKLIGHT_ALWAYS_ON, IntPtr.Zero, 0, dwAlwaysOn);
		        }
		        
		        public bool aBacklightGetAlwaysOn(IntPtr pdwAlwaysOn) //uint* pdwAlwaysOn
		        {
	             return DeviceApiGet(DEVICEAPI.BACKLIGHT_ALWAYS_ON, IntPtr.Zero, 0, 0, pdwAlwaysOn);
		        }
		        
		        /// <summary>
		        /// Phone, GPS, WiFi and Bluetooth power each have a SetPowerOn and GetPowerOn pair
		        /// on their own index. Alias names such as SetPowerState, GetPowerStatus, aBtEnable
		        /// and aBtStatus forward to them.
		        /// </summary>
		        public bool aPhoneSetPowerOn(uint on)
		        {
	             return DeviceApiSet(DEVICEAPI.PHONE_POWER_ON, IntPtr.Zero, 0, on);
		        }
		        
		        public bool aPhoneSetPowerState(uint on)
		        {
		             return aPhoneSetPowerOn(on);
		        }
		        
		        public bool aPhoneGetPowerOn(IntPtr pPowerOn) //uint* pPowerOn
		        {
	             return DeviceApiGet(DEVICEAPI.PHONE_POWER_ON, IntPtr.Zero, 0, 0, pPowerOn);
		        }

		        public bool aPhoneGetPowerStatus(IntPtr pPowerOn) //uint* pPowerOn
		        {
		             return aPhoneGetPowerOn(pPowerOn);
		        }
		        
		        public bool aGpsSetPowerOn(uint on)
		        {
	             return DeviceApiSet(DEVICEAPI.GPS_POWER_ON, IntPtr.Zero, 0, on);
		        }
		        
		        public bool aGPSSetPowerState(uint on)
		        {
		             return aGpsSetPowerOn(on);
		        }
		        
		        public bool aGpsGetPowerOn(IntPtr pPowerOn) //uint* pPowerOn
		        {
	             return DeviceApiGet(DEVICEAPI.GPS_POWER_ON, IntPtr.Zero, 0, 0, pPowerOn);
		        }

		        public bool aGPSGetPowerStatus(IntPtr pPowerOn) //uint* pPowerOn
		        {
		             return aGpsGetPowerOn(pPowerOn);
		        }
		        
		        public bool aWiFiSetPowerOn(uint dwPowerOn)
		        {
	             return DeviceApiSet(DEVICEAPI.WIFI_POWER_ON, IntPtr.Zero, 0, dwPowerOn); 
		        }
		        
		        public bool aWiFiSetPowerState(uint dwPowerOn)
		        {
		             return aWiFiSetPowerOn(dwPowerOn);
		        }
		        
		        public bool aWiFiGetPowerOn(IntPtr pdwPowerOn) //uint* pdwPowerOn
		        {
	             return DeviceApiGet(DEVICEAPI.WIFI_POWER_ON, IntPtr.Zero, 0, 0, pdwPowerOn);
		        }
		        
		        public bool aWiFiGetPowerStatus(IntPtr pdwPowerOn) //uint* pdwPowerOn
		        {
		             return aWiFiGetPowerOn(pdwPowerOn);
		        }
		        
		        /// <summary>
		        /// The WiFi module name, driver version and firmware version reads share one shape:
		        /// a MAX_PATH-sized buffer, with the reported size returned through pdwSize.
		        /// </summary>
		        public bool aWiFiGetModuleName(IntPtr wcsModuleName, IntPtr pdwSize) //wchar* wcsModuleName, uint* pdwSize
		        {
	             return DeviceApiGet(DEVICEAPI.WIFI_MODULE_NAME, wcsModuleName, MAX_PATH, 0, pdwSize); 
		        }
		        
		        public bool aWiFiGetDriverVersion(IntPtr wcsDriverVersion, IntPtr pdwSize) //wchar* wcsDriverVersion, uint* pdwSize
		        {
	             return DeviceApiGet(DEVICEAPI.WIFI_DRIVER_VERSION, wcsDriverVersion, MAX_PATH, 0, pdwSize);
		        }
		        
		        public bool aWiFiGetFirmwareVersion(IntPtr wcsFirmwareVersion, IntPtr pdwSize) //wchar* wcsFirmwareVersion, uint* pdwSize
		        {
	             return DeviceApiGet(DEVICEAPI.WIFI_FIRMWARE_VERSION, wcsFirmwareVersion, MAX_PATH, 0, pdwSize);
		        }
		        
		        /// <summary>
		        /// The MAC buffer is also declared to the native side as MAX_PATH long; pdwSize
		        /// receives the reported length.
		        /// </summary>
		        public bool aWiFiGetMacAddress(IntPtr pMacAddress, IntPtr pdwSize) //uint8* pMacAddress, uint* pdwSize
		        {
	             return DeviceApiGet(DEVICEAPI.WIFI_MAC_ADDRESS, pMacAddress, MAX_PATH, 0, pdwSize);
		        }

		        /// <summary>
		        /// Bluetooth initialize and terminate send only their index; the bool is the only
		        /// result.
		        /// </summary>
		        public bool aBtInitialize()
		        {
	             return DeviceApiSet(DEVICEAPI.BT_INITIALIZE, IntPtr.Zero, 0, 0); 
		        }
		        
		        public bool aBtTerminate()
		        {
	             return DeviceApiSet(DEVICEAPI.BT_TERMIATE, IntPtr.Zero, 0, 0);
		        }
		        
		        public bool aBtSetPowerOn(uint dwPowerOn)
		        {
	             return DeviceApiSet(DEVICEAPI.BT_POWER_ON, IntPtr.Zero, 0, dwPowerOn);
		        }
		        
		        public bool aBtEnable(uint dwPowerOn)
		        {
		             return aBtSetPowerOn(dwPowerOn);
		        }
		        
		        public bool aBtGetPowerOn(IntPtr pdwPowerOn) //uint* pdwPowerOn
		        {
	             return DeviceApiGet(DEVICEAPI.BT_POWER_ON, IntPtr.Zero, 0, 0, pdwPowerOn);
		        }
		        
		        public bool aBtStatus(IntPtr pdwPowerOn) //uint* pdwPowerOn
		        {
		             return aBtGetPowerOn(pdwPowerOn);
		        }
		        
		        /// <summary>
		        /// The pairing count arrives through pn.
		        /// </summary>
		        public bool aBtGetPairingCount(IntPtr pdwPairingCount) //uint* pdwPairingCount
		        {
	             return DeviceApiGet(DEVICEAPI.BT_PAIRING_COUNT, IntPtr.Zero, 0, 0, pdwPairingCount);
		        }
		        		        
		        /// <summary>
		        /// The pairing index travels in n to select the entry. The BTPAIRINGINFO_T buffer
		        /// is declared with MAX_PATH as its size, and pn is unused.
		        /// </summary>
		        public bool aBtGetPairingInfo(uint dwPairingIndex, IntPtr pBtPairingInfo) //BTPAIRINGINFO_T* pBtPairingInfo
		        {
	             return DeviceApiGet(DEVICEAPI.BT_PAIRING_INFO, pBtPairingInfo, MAX_PATH, dwPairingIndex, IntPtr.Zero); 
		        }

		        /// <summary>
		        /// Write with the address buffer, declared MAX_PATH long, and the serial port index
		        /// in n.
		        /// </summary>
		        public bool aBtCreateSerialPairing(IntPtr wcsBtAddress, uint dwPortIndex) //wchar* wcsBtAddress, uint dwPortIndex
		        {
	             return DeviceApiSet(DEVICEAPI.BT_CREATE_SERIAL_PAIRING, wcsBtAddress, MAX_PATH, dwPortIndex);
		        }
		        
		        /// <summary>
		        /// Private counterpart that clears one pairing by address, with n at 0.
		        /// </summary>
		        private bool aBtClearSerialPairing(IntPtr wcsBtAddress) //wchar* wcsBtAddress
		        {
	             return DeviceApiSet(DEVICEAPI.BT_CLEAR_SERIAL_PAIRING, wcsBtAddress, MAX_PATH, 0); 
		        }
		        
		        /// <summary>
		        /// Sends only the index, with no address buffer.
		        /// </summary>
		        public bool aBtClearAllPairings()
		        {
	             return DeviceApiSet(DEVICEAPI.BT_CLEAR_ALL_PAIRINGS, IntPtr.Zero, 0, 0); 
		        }
		        
		        /// <summary>
		        /// PIN parameters go as a BTPINCODEPARAM_T structure sized by Marshal.SizeOf.
		        /// </summary>
		        public bool aBtSetPinCode(IntPtr pBtPinCodeParam) //BTPINCODEPARAM_T* pBtPinCodeParam
		        {
	             return DeviceApiSet(DEVICEAPI.BT_SET_PIN_CODE, pBtPinCodeParam, (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(BTPINCODEPARAM_T)), 0); 
		        }
		        
		        /// <summary>
		        /// Module name and MAC address reads use a MAX_PATH-sized buffer and return a size
		        /// through pdwSize.
		        /// </summary>
		        public bool aBtGetModuleName(IntPtr wcsModuleName, IntPtr pdwSize) //wchar* wcsModuleName, uint* pdwSize
		        {
	             return DeviceApiGet(DEVICEAPI.BT_MODULE_NAME, wcsModuleName, MAX_PATH, 0, pdwSize); 
		        }
		        
		        public bool aBtGetMacAddress(IntPtr pMacAddress, IntPtr pdwSize) //uint8* pMacAddress, uint* pdwSize
		        {
	             return DeviceApiGet(DEVICEAPI.BT_MAC_ADDRESS, pMacAddress, MAX_PATH, 0, pdwSize); 
		        }
		        
		        /// <summary>
		        /// System and decode volumes use separate indices, each read back by its own getter
		        /// through pn.
		        /// </summary>
		        public bool aBuzzerSetSystemVolume(uint dwVolume)
		        {
	             return DeviceApiSet(DEVICEAPI.BUZZER_SYSTEM_VOLUME, IntPtr.Zero, 0, dwVolume);
		        }
		        
		        public bool aBuzzerGetSystemVolume(IntPtr pdwVolume) //uint* pdwVolume
		        {
	             return DeviceApiGet(DEVICEAPI.BUZZER_SYSTEM_VOLUME, IntPtr.Zero, 0, 0, pdwVolume);
		        }
		        
		        public bool aBuzzerSetDecodeVolume(uint dwVolume)
		        {
	             return DeviceApiSet(DEVICEAPI.BUZZER_DECODE_VOLUME, IntPtr.Zero, 0, dwVolume);
		        }
		        
		        public bool aBuzzerGetDecodeVolume(IntPtr pdwVolume) //uint* pdwVolume
		        {
	             return DeviceApiGet(DEVICEAPI.BUZZER_DECODE_VOLUME, IntPtr.Zero, 0, 0, pdwVolume);
		        }
		        
		        /// <summary>
		        /// The sound selector goes in n; nothing is read back.
		        /// </summary>
		        public bool aBuzzerPlay(uint BuzzerSound)
		        {
	             return DeviceApiSet(DEVICEAPI.BUZZER_PLAY, IntPtr.Zero, 0, BuzzerSound); 
		        }
		        
		        public bool aVibratorOn(uint on)
		        {
	             return DeviceApiSet(DEVICEAPI.VIBRATOR_ON, IntPtr.Zero, 0, on);
		        }
		        
		        /// <summary>
		        /// The control value goes in n. aLedGet also sends a dwControl in n, which selects
		        /// what is reported through pn.
		        /// </summary>
		        public bool aLedSet(uint dwControl)
		        {
	             return DeviceApiSet(DEVICEAPI.LED_CONTROL, IntPtr.Zero, 0, dwControl);
		        }
		        
		        public bool aLedGet(uint dwControl, IntPtr pdwLedStatus) //uint* pdwLedStatus
		        {
	             return DeviceApiGet(DEVICEAPI.LED_CONTROL, IntPtr.Zero, 0, dwControl, pdwLedStatus); 
		        }
		        
		        /// <summary>
		        /// The size is SizeOf(UInt16) * 4 = 2 * 4 = 8, so pdwXYZ must cover 8 bytes.
		        /// pdwSize receives a length through pn.
		        /// </summary>
		        public bool aGsensorGetAccelXYZ(IntPtr pdwXYZ, IntPtr pdwSize) // char* pdwXYZ, uint* pdwSize
		        {
	             return DeviceApiGet(DEVICEAPI.GSENSOR_ACCEL_XYZ, pdwXYZ, (uint)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(System.UInt16)) * 4), 0, pdwSize);
		        }		        		        
                
      };
      

}
