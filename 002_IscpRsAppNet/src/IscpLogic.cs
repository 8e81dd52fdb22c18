#region File Information
/*
// Filename :-   IscpLogic.cs
// Description:- This class has all the Inbox dll calls. This is the interface to ISC Inbox Dll.
*/
#endregion
#region Using Declarations
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
#endregion

namespace IscpRsApp_Net
{
    #region IscpLogic class
    /// <summary>
    /// Singleton wrapper over the native scanner DLL and a GPIO/power support library: it owns the
    /// connection flag, powers the scan engine around Connect and Disconnect, and marshals byte
    /// commands to and from unmanaged memory. The scanner DLL's functions return a UInt16 status
    /// that callers compare with Error.Success.
    /// </summary>
    class IscpLogic
    {
        #region Interface to inbox DLL

        #region Full Dll Interface

        [DllImport("ISDC_RS_WM.dll")]
        public static extern UInt16 Connect();

        [DllImport("ISDC_RS_WM.dll")]
        public static extern UInt16 Disconnect();

        [DllImport("ISDC_RS_WM.dll")]
        public static extern UInt16 ConfigurationDialog();

        [DllImport("ISDC_RS_WM.dll")]
        public static extern UInt16 Initialize(byte[] regKey, ref byte status);

        /// <summary>
        /// ControlCommand, SetupWrite, SetupRead and ImageDataRead share one shape: a command byte
        /// array and its length, an unmanaged output buffer the caller allocates together with its
        /// size, and the count of bytes the DLL wrote.
        /// </summary>
        [DllImport("ISDC_RS_WM.dll")]
        public static extern UInt16 ControlCommand(
            [In] byte[] inBuff,
            UInt32 inBuffSize,
            [Out] IntPtr outBuff, 
            UInt32 outBuffSize,
            [Out] out UInt32 bytesCopied
        );

        [DllImport("ISDC_RS_WM.dll")]
        public static extern UInt16 SetupWrite(
            [In] byte[] inBuff,
            UInt32 inBuffSize,
            [Out] IntPtr outBuff,
            UInt32 outBuffSize,
            [Out] out UInt32 bytesCopied
        );

        [DllImport("ISDC_RS_WM.dll")]
        public static extern UInt16 SetupRead(
            [In] byte[] inBuff,
            UInt32 inBuffSize,
            [Out] IntPtr outBuff,
            UInt32 outBuffSize,
            [Out] out UInt32 bytesCopied
        );

        [DllImport("ISDC_RS_WM.dll")]
        public static extern UInt16 ImageDataRead(
            [In] byte[] inBuff,
            UInt32 inBuffSize,
            [Out] IntPtr outBuff,
            UInt32 outBuffSize,
            [Out] out UInt32 bytesCopied
        );
        
        [DllImport("ISDC_RS_WM.dll")]
        public static extern UInt16 DeviceIOControl(
            [In] byte[] inBuff,
            UInt64 inBuffSize,
            [In, Out] ref byte[] outBuff,
            UInt64 outBuffSize,
            [In, Out] ref UInt64 bytesCopied
        );

        [DllImport("ISDC_RS_WM.dll")]
        public static extern UInt16 MessageIdentify(IntPtr hwnd, byte ID);

        [DllImport("ISDC_RS_WM.dll")]
        public static extern UInt16 GetSetupBarcodeData(
            [Out] IntPtr outBuff,
            UInt32 outBuffSize,
            [Out] out UInt32 bytesCopied
        );
        #endregion

        #region Manual Device IDs
        /// <summary>
        /// SetScanPower takes a state (1 to turn power on and 0 to turn it off, in the calls below)
        /// and a second Int32 that this class always passes as 0.
        /// </summary>
        [DllImport("SupportLibCE.dll")]
        public static extern Int32 SetScanPower(uint State, Int32 inpowerhandler);

        /// <summary>
        /// The GPIO calls take one of the IDX_ index constants defined below.
        /// </summary>
        [DllImport("SupportLibCE.dll")]
        public static extern void DisableGPIO(uint idxGPIO);

        [DllImport("SupportLibCE.dll")]
        public static extern void EnableGPIO(uint idxGPIO);

        [DllImport("SupportLibCE.dll")]
        public static extern void ToggleGPIO(uint idxGPIO);

        #endregion
        #endregion

        #region Static Members
        static public readonly UInt32 MAX_IMAGE_WIDTH = 2048;
        static public readonly UInt32 MAX_IMAGE_HEIGHT = 2048;
        static public readonly UInt32 IMAGE_WIDTH  = 752;
        static public readonly UInt32 IMAGE_HEIGHT = 480;
        static public readonly UInt32 VGA_IMAGE_WIDTH = 640;
        static public readonly UInt32 VGA_IMAGE_HEIGHT = 480;
        /// <summary>
        /// Room for one full 752 x 480 frame plus 128 extra bytes: 752 * 480 = 360960, and adding
        /// 128 gives 361088 bytes.
        /// </summary>
        static public readonly UInt32 IMAGE_BUF_SIZE = IMAGE_WIDTH * IMAGE_HEIGHT + 128;
        /// Scan PWR enable GPIO
        static public readonly UInt32 IDX_SCAN_PWR_EN = 0;
        /// This controls GPIO2
        static public readonly UInt32 IDX_SCAN_EN = 1;
        /// This is a test input. Currently it is unused by the app code.
        static public readonly UInt32 IDX_DET_IN_0 = 2;
        /// GPIO1 of I2C is connected to physical trigger
        static public readonly UInt32 IDX_DET_IN_1 = 3;
        /// Scan ON - trigger 0 is software
        static public readonly UInt32 IDX_TRIG = 4; 

        /// <summary>
        /// Created during type initialization, so GetInstance never returns null and every caller
        /// shares the same connection flag.
        /// </summary>
        static private IscpLogic m_IscpLogic = new IscpLogic();
        #endregion
        #region Member Variables
        /// <summary>
        /// Set only by ConnectSerialPort and DisconnectSerialPort in this class, but the public
        /// setter lets any caller change it without touching the device.
        /// </summary>
        private bool m_bIsConnected = false;
        #endregion
        #region Properties
        public bool IsConnected
        {
            get { return m_bIsConnected; }
            set { m_bIsConnected = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Private, so the static field above is the only instance.
        /// </summary>
        private IscpLogic()
        {
        }
        #endregion

        #region Public Static Methods
        public static IscpLogic GetInstance()
        {
            return m_IscpLogic;
        }
        #endregion

        #region Public Methods
        public void InitializeDll(string regKey)
        {
            byte status = 0;
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            // The DLL is given a NUL-terminated ASCII key: "ab" becomes the three bytes 'a', 'b',
            // 0, and an empty key becomes a single 0 byte. ASCIIEncoding turns any non-ASCII
            // character into '?'.
            byte[] buf = encoding.GetBytes(regKey.Length > 0 ? regKey + "\0" : "\0");
            UInt16 result = Initialize(buf, ref status);

            // The result chooses between success and error, and status only selects the wording,
            // with 0 logging the first-time variant; nothing is thrown or returned either way.
            if (result == (UInt16)Error.Success)
            {
                if (status == 0)
                {
                    Console.WriteLine("Successfully initialized first time!!");
                }
                else
                {
                    Console.WriteLine("Successfully initialized!!");
                }
            }
            else
            {
                if (status == 0)
                {
                    Console.WriteLine("Error initializing first time.");
                }
                else
                {
                    Console.WriteLine("Error initializing.");
                }
            }
        }

        public void ConnectSerialPort()
        {            
            // Set scan power
            EnableGPIO(IDX_SCAN_PWR_EN);
            // Make sure pin is enabled
            EnableGPIO(IDX_DET_IN_1);
            // Use Sensor mode to turn on power controller interrupt events
            SetScanPower(1, 0);

            // Power and GPIO setup must come before Connect; if Connect fails, the else branch
            // undoes the same steps so the engine is not left powered.
            UInt16 result = Connect();
            if (result == (UInt16)Error.Success)
            {
                // The flag is set before the startup commands, and their results are not checked,
                // so a failing command still leaves the port reported as connected.
                IsConnected = true;

                // A null output buffer makes each SendCommand below a write-only call with a
                // zero-size allocation.
                byte[] dummyOutBuff = null;
                UInt32 outLen = 0;

                // Always turn off Aimer at start
                byte[] disableAimerParams = { 0x50, 0x40, 0x00 };
                SendCommand(disableAimerParams, CommandType.ControlCommand, ref dummyOutBuff, ref outLen);

                // Turn off beeper and LED.
                byte[] disableBeeperParams = { 0x50, 0x41, 0x01 };
                SendCommand(disableBeeperParams, CommandType.ControlCommand, ref dummyOutBuff, ref outLen);

                byte[] setupDataLedParams = { 0x73, 0x40, 0x01 };
                SendCommand(setupDataLedParams, CommandType.SetupWriteCommand, ref dummyOutBuff, ref outLen);

                byte[] setupDataBeeperLedParams = { 0x73, 0x4E, 0x00 };
                SendCommand(setupDataBeeperLedParams, CommandType.SetupWriteCommand, ref dummyOutBuff, ref outLen);

                //Enable PDF417
                byte[] enablePDF417Params = { 0x40, 0x40, 0x01 };
                SendCommand(enablePDF417Params, CommandType.ControlCommand, ref dummyOutBuff, ref outLen);

                // Prime the DLL so that ScanTriggerOn will be sent when all conditions are met, a
                // sceneChange status is received, Or Beam Status == Searching etc
                //
                // Reset auto mode on to be sure we're in the mode we want
                byte[] prime_resetAutoModeOn = { 0x20, 0x43, 0x01 };
                SendCommand(prime_resetAutoModeOn, CommandType.ControlCommand, ref dummyOutBuff, ref outLen);

                // Software Trigger On
                byte[] prime_triggerOn = { 0x75, 0x41, 0x00 };
                SendCommand(prime_triggerOn, CommandType.SetupWriteCommand, ref dummyOutBuff, ref outLen);
            }
            else
            {
                // Turn Off Scan power
                SetScanPower(0, 0);

                // Deconfigure GPIOs
                DisableGPIO(IDX_SCAN_PWR_EN);
                DisableGPIO(IDX_DET_IN_1);

                IsConnected = false;
                Console.WriteLine("Failed to connect.");
            }
        }

        public void DisconnectSerialPort()
        {
            // This does nothing unless connected. Power and GPIOs are released before the native
            // Disconnect; a failed Disconnect keeps IsConnected true and is logged.
            if (IsConnected)
            {
                // Turn off scan power
                SetScanPower(0, 0);

                // Deconfigure GPIOs
                DisableGPIO(IDX_SCAN_PWR_EN);
                DisableGPIO(IDX_DET_IN_1);

                if (Disconnect() == (UInt16)Error.Success)
                {
                    IsConnected = false;
                }
                else
                {
                    IsConnected = true;
                    Console.WriteLine("Failed to disconnect.");
                }
            }
        }

        /// <summary>
        /// Sets up windows messages via a window callback.
        /// </summary>
        /// <param name="window"></param>
        public void SetMessageIdentify(WndMessageProc window)
        {
            // Hands the window's handle to the DLL with ID 1; a non-success status is only logged.
            UInt16 result = MessageIdentify(window.Hwnd, 1);
            if (result != (UInt16)Error.Success)
            {
                Console.WriteLine("Failed to call MessageIdentify");
            }
        }

        public void ShowSerialConfig()
        {
            // Opens the same native dialog that ISCPApp opens by calling ConfigurationDialog
            // directly; the returned status is discarded.
            ConfigurationDialog();
        }

        /// <summary>
        /// Reads one setup value and reports whether it is non-zero. It returns false when not
        /// connected, when SetupRead fails, or when anything throws; the caller's inBuff is the
        /// read request and is passed straight to the DLL.
        /// </summary>
        public bool ReadConfiguredSymbologyEnabled(byte[] inBuff)
        {
            bool enabled = false;
            IntPtr outBuff = System.IntPtr.Zero;
            try 
            {
                if (IsConnected)
                {
                    // The reply buffer is a fixed 10 bytes, and only the byte at offset 2 is
                    // inspected: a reply starting 00 00 01 yields true, and one starting 00 00 00
                    // yields false.
                    UInt32 outBuf_size = 10;
                    UInt32 outLen = 0;
                    UInt32 inBuffSize = (uint)(inBuff != null ? inBuff.Length : 0);

                    outBuff = Marshal.AllocHGlobal((int)outBuf_size);
                    UInt16 result = SetupRead(inBuff, inBuffSize, outBuff, outBuf_size, out outLen);

                    if (result != (UInt16)Error.Success)
                    {
                        Console.WriteLine("Error reading setup info");
                    }
                    else
                    {
                        byte outVal = Marshal.ReadByte(outBuff, 2);
                        enabled = outVal != 0;
                    }
                }
            }
            catch (Exception)
            {
                enabled = false;
            }
            finally 
            {
                // Runs on every path, including the not-connected one, where outBuff is still
                // IntPtr.Zero.
                Marshal.FreeHGlobal(outBuff);
            }
            return enabled;
        }

        /// <summary>
        /// Dispatches a command to the DLL entry point chosen by type and copies the reply into
        /// outBuf. The reply size is taken from outBuf.Length, so callers must size outBuf
        /// beforehand; a null outBuf means no reply is wanted.
        /// </summary>
        public void SendCommand(byte[] inBuff, CommandType type, ref byte[] outBuf, ref UInt32 outLen)
        {
            UInt32 outBuf_size = (uint) (outBuf != null ? outBuf.Length : 0);
            UInt32 bytesCopied = 0;
            UInt32 inBuffSize = (uint)(inBuff != null ? inBuff.Length : 0);
            IntPtr outPtr = System.IntPtr.Zero;

            // A null or empty inBuff skips everything, leaving outBuf and outLen untouched.
            if (inBuffSize != 0)
            {
                try
                {
                    // This is the unmanaged scratch buffer the DLL writes into; the finally block
                    // frees it whatever happens.
                    outPtr = Marshal.AllocHGlobal((int)outBuf_size);
                    UInt16 result = 0;

                    switch (type)
                    {
                        case CommandType.ControlCommand:
                            result = ControlCommand(inBuff, inBuffSize, outPtr, outBuf_size, out bytesCopied);
                            break;
                        case CommandType.SetupWriteCommand:
                            result = SetupWrite(inBuff, inBuffSize, outPtr, outBuf_size, out bytesCopied);
                            break;
                        case CommandType.SetupReadCommand:
                            result = SetupRead(inBuff, inBuffSize, outPtr, outBuf_size, out bytesCopied);
                            break;
                        // A type not handled above leaves result at 0 and calls no DLL function.
                        default:
                            break;
                    }
                    if (result != (UInt16)Error.Success)
                    {
                        System.Console.WriteLine("SendCommmand Failed. Result = " + result);
                        outLen = 0;
                    }
                    else
                    {
                        // marshal between unmanaged and managed memory
                        if (outBuf != null)
                        {
                            // The whole buffer is copied back, not just bytesCopied bytes, and
                            // outLen reports the buffer size rather than the DLL's count: a
                            // 10-byte outBuf gives outLen 10 even if the DLL wrote fewer bytes.
                            Marshal.Copy(outPtr, outBuf, 0, (int)outBuf_size);
                        }
                        outLen = outBuf_size;
                        Console.WriteLine("Successfully sent command");
                    }
                }
                catch (Exception e)
                {
                    // Exceptions are logged and swallowed, so outLen keeps the value it had before
                    // the call.
                    System.Console.WriteLine("ControlCommmand threw exception " + e.Message);
                }
                finally
                {
                    Marshal.FreeHGlobal(outPtr);
                }
            }
        }

        #endregion
    }
    #endregion
}
