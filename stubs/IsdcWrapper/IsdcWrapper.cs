// Stand-in for the scan-engine driver's .NET wrapper that 004_ISCPDemoNET calls; the wrapper
// can't be had here. Only the members MainWindow calls: each forwards to the engine stand-in
// (ISDC_RS_WM.dll, stubs/native/ISDC_RS_WM.c) and RegisterWindowMessage to the coredll stand-in.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace IntermecIsdc
{
    /// <summary>
    /// The driver's return codes.
    /// </summary>
    public enum DllErrorCode
    {
        DLLE_SUCCESS = 0,
        DLLE_INVALID_BUFFER,
        DLLE_OUTPUT_BUFFER_TOO_SMALL,
        DLLE_REGISTRY,
        DLLE_NOT_INIT,
        DLLE_NO_DEVICE,
        DLLE_INTERFACE_UNAVAILABLE,
        DLLE_CONNECTION_LOST,
        DLLE_OPERATION_CANCELLED,
        DLLE_INTERNAL_ERROR
    }

    public class IsdcWrapper
    {
        [DllImport("coredll.dll", EntryPoint = "RegisterWindowMessage")]
        private static extern int NativeRegisterWindowMessage(string name);
        [DllImport("ISDC_RS_WM.dll", EntryPoint = "Initialize")]
        private static extern ushort NativeInitialize(byte[] regKey, out byte status);
        [DllImport("ISDC_RS_WM.dll", EntryPoint = "Deinitialize")]
        private static extern ushort NativeDeinitialize();
        [DllImport("ISDC_RS_WM.dll", EntryPoint = "GetDllVersion")]
        private static extern ushort NativeGetDllVersion(byte[] outBuff, uint outBuffSize, out uint bytesCopied);
        [DllImport("ISDC_RS_WM.dll", EntryPoint = "ConfigurationDialog")]
        private static extern ushort NativeConfigurationDialog();
        [DllImport("ISDC_RS_WM.dll", EntryPoint = "Connect")]
        private static extern ushort NativeConnect();
        [DllImport("ISDC_RS_WM.dll", EntryPoint = "Disconnect")]
        private static extern ushort NativeDisconnect();
        [DllImport("ISDC_RS_WM.dll", EntryPoint = "ControlCommand")]
        private static extern ushort NativeControlCommand(byte[] inBuff, uint inBuffSize, byte[] outBuff, uint outBuffSize, out uint bytesCopied);
        [DllImport("ISDC_RS_WM.dll", EntryPoint = "StatusRead")]
        private static extern ushort NativeStatusRead(byte[] inBuff, uint inBuffSize, byte[] outBuff, uint outBuffSize, out uint bytesCopied);
        [DllImport("ISDC_RS_WM.dll", EntryPoint = "SetupWrite")]
        private static extern ushort NativeSetupWrite(byte[] inBuff, uint inBuffSize, byte[] outBuff, uint outBuffSize, out uint bytesCopied);
        [DllImport("ISDC_RS_WM.dll", EntryPoint = "ImageDataRead")]
        private static extern ushort NativeImageDataRead(byte[] inBuff, uint inBuffSize, byte[] outBuff, uint outBuffSize, out uint bytesCopied);
        [DllImport("ISDC_RS_WM.dll", EntryPoint = "GetRawData")]
        private static extern ushort NativeGetRawData(byte[] outBuff, uint outBuffSize, out uint bytesCopied);
        [DllImport("ISDC_RS_WM.dll", EntryPoint = "GetBarcodeDataEx")]
        private static extern ushort NativeGetBarcodeDataEx(byte[] outBuff, uint outBuffSize, out uint bytesCopied);
        [DllImport("ISDC_RS_WM.dll", EntryPoint = "GetImageData")]
        private static extern ushort NativeGetImageData(byte[] outBuff, uint outBuffSize, out uint bytesCopied);

        public int RegisterWindowMessage(string name)
        {
            return NativeRegisterWindowMessage(name);
        }

        /// <summary>
        /// The key is handed over as a NUL-terminated ASCII string; deviceName is 0 the first time.
        /// </summary>
        public DllErrorCode Initialise(string regKey, out byte deviceName)
        {
            return (DllErrorCode)NativeInitialize(Encoding.ASCII.GetBytes(regKey + "\0"), out deviceName);
        }

        public DllErrorCode Deinitialize()
        {
            return (DllErrorCode)NativeDeinitialize();
        }

        public DllErrorCode GetDllVersion(out string version)
        {
            byte[] buffer = new byte[64];
            uint length;
            DllErrorCode error = (DllErrorCode)NativeGetDllVersion(buffer, (uint)buffer.Length, out length);
            version = Encoding.ASCII.GetString(buffer, 0, (int)length);
            return error;
        }

        public DllErrorCode ConfigurationDialog()
        {
            return (DllErrorCode)NativeConfigurationDialog();
        }

        public DllErrorCode Connect()
        {
            return (DllErrorCode)NativeConnect();
        }

        public DllErrorCode Disconnect()
        {
            return (DllErrorCode)NativeDisconnect();
        }

        public DllErrorCode ControlCommand(byte[] input, uint inputLength, byte[] output, out uint bytesReturned)
        {
            return (DllErrorCode)NativeControlCommand(input, inputLength, output, (uint)output.Length, out bytesReturned);
        }

        public DllErrorCode StatusRead(byte[] input, uint inputLength, byte[] output, out uint bytesReturned)
        {
            return (DllErrorCode)NativeStatusRead(input, inputLength, output, (uint)output.Length, out bytesReturned);
        }

        public DllErrorCode SetupWrite(byte[] input, uint inputLength, byte[] output, out uint bytesReturned)
        {
            return (DllErrorCode)NativeSetupWrite(input, inputLength, output, (uint)output.Length, out bytesReturned);
        }

        public DllErrorCode ImageDataRead(byte[] input, byte[] output, out uint bytesReturned)
        {
            return (DllErrorCode)NativeImageDataRead(input, (uint)input.Length, output, (uint)output.Length, out bytesReturned);
        }

        public DllErrorCode GetRawData(byte[] output, out uint bytesReturned)
        {
            return (DllErrorCode)NativeGetRawData(output, (uint)output.Length, out bytesReturned);
        }

        public DllErrorCode GetBarcodeDataEx(byte[] output, out uint bytesReturned)
        {
            return (DllErrorCode)NativeGetBarcodeDataEx(output, (uint)output.Length, out bytesReturned);
        }

        public DllErrorCode GetImageData(byte[] output, out uint bytesReturned)
        {
            return (DllErrorCode)NativeGetImageData(output, (uint)output.Length, out bytesReturned);
        }
    }
}
