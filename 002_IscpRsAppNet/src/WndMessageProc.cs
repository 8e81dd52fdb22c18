using System;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;

using Microsoft.WindowsCE.Forms;


namespace IscpRsApp_Net
{
    /// <summary>
    /// This class creates a hidden window class that will be used as notification
    /// handler for the snapshot dialogs. As well as the snapshot dialog notification
    /// handler, this class handles notifications for the scan dialog and the
    /// barcode display dialog.
    /// </summary>
    public class WndMessageProc : MessageWindow
    {
        //!--------------------------------------------------------------------------------
        // Declare private constants.
        //!--------------------------------------------------------------------------------
        
        private const int BarcodeEvent			= 0x00000060;
        /// <summary>
        /// DataReceived matches these values against the message's wParam. Any other wParam falls
        /// to the default case and returns an error string instead of data.
        /// </summary>
        private const int ExtBarcodeEvent		= 0x00000064;
        private const int ExtBarcodeEvent2		= 0x00000063;
        private const int NotificationEvent		= 0x00000061;
        private const int ImageDataEvent		= 0x00000071;

        //!--------------------------------------------------------------------------------
        // Get a windows message.
        //!--------------------------------------------------------------------------------
        [DllImport("coredll.dll")]
        public static extern int RegisterWindowMessage(string lpString);

        //! Identify the ISCP Windows message
        private readonly int WM_ISCP_FRAME = RegisterWindowMessage("WM_ISCP_FRAME");
        
        /// <summary>
        /// Declare a pointer to the Scan Dialog class. This needs to be set
        /// in the scan dialog class since the scan dialog class owns for
        /// handling barcode events.
        /// </summary>
        private Scan m_ScanDlg = null;
        
        /// <summary>
        /// Declare a pointer to the Snapshot Dialog class. This needs to be set
        /// in the Snapshot Dialog class since the scan dialog class owns for
        /// handling barcode events.
        /// </summary>
        private Snapshot m_SnapshotDlg = null;
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        public WndMessageProc()
        {

        }
        
        /// <summary>
        /// Init the message proc so the window knows which dialog to send
        /// Notification events to.
        /// </summary>
        /// <param name="scanDlg">Pointer to the scan dialog</param>
        public void InitScanDlg(Scan scanDlg)
        {
            // Setting one dialog clears the other, so each frame reaches at most one dialog. If
            // both references are null, WndProc drops the frame without calling base.WndProc.
            m_ScanDlg = scanDlg;
            m_SnapshotDlg = null;
            IscpLogic.GetInstance().SetMessageIdentify(this);
        }

        /// <summary>
        /// Init the message proc so the window knows which dialog to send
        /// Notification events to.
        /// </summary>
        /// <param name="snapshotDlg">Pointer to the Snapshot Dialog</param>
        public void InitSnapshotDlg(Snapshot snapshotDlg)
        {
            m_SnapshotDlg = snapshotDlg;
            m_ScanDlg = null;
            IscpLogic.GetInstance().SetMessageIdentify(this);
        }
        
        /// <summary>
        /// Catch the ISCP notification events.
        /// </summary>
        /// <param name="m">Pointer to the window message.</param>
        protected override void WndProc(ref Microsoft.WindowsCE.Forms.Message m)
        {
            // RegisterWindowMessage returns the same id for the same string in every process, so
            // this matches frames posted under "WM_ISCP_FRAME" by other components.
            if (m.Msg == WM_ISCP_FRAME)
            {
                if (m_ScanDlg != null)
                {
                    // If the scan dialog != null then we need to get all barcode event information.

                    string str = DataReceived(m.LParam, m.WParam, true);
                    // This path passes barcodeOnly as true, so notification and image events
                    // return an empty string and are kept out of the list. A failed or
                    // out-of-range plain barcode read also returns empty.
                    if (str.Length != 0 )
                        m_ScanDlg.lstScanDecodeList.Items.Add(str);
                }
                else if (m_SnapshotDlg != null)
                {
                    // If the snapshot dialog != null then we are doing a snapshot and need to
                    // only get the notification events and not the Decode events.
                    
                    string str = DataReceived(m.LParam, m.WParam, false);
                    
                    // The box is shown even when the string is empty, for example after an
                    // exception inside DataReceived.
                    System.Windows.Forms.MessageBox.Show(str);
                }
            }
            else
            {
                Console.WriteLine("unknown message");
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// This routine is the decoder for all the data that is returned in the Windows message queue
        /// </summary>
        /// <param name="lParam">Pointer to the data that was returned.</param>
        /// <param name="wParam">Pointer to the notification message.</param>
        /// <param name="barcodeOnly">Determine if the dialog requires all event info or just barcode info.</param>
        /// <returns>String containing the interpreted data.</returns>
        private string DataReceived(IntPtr lParam, IntPtr wParam, bool barcodeOnly)
        {
            ASCIIEncoding Asc = new ASCIIEncoding();
            StringBuilder builder = new StringBuilder();
            IntPtr data = IntPtr.Zero;

            try
            {
		    // One size bounds the native read, the managed copy and the length checks below, so
		    // tempData can hold any payload that passes those checks.
		    data = Marshal.AllocHGlobal((int)IscpLogic.IMAGE_BUF_SIZE);
                int bufferSize = (int)IscpLogic.IMAGE_BUF_SIZE;
                byte[] tempData = new byte[IscpLogic.IMAGE_BUF_SIZE];
                uint length = 0;
                ushort retVal = 0;
                short barcodeDataLength;
                int i;

                switch(wParam.ToInt32())
                {
                    case BarcodeEvent:
                        // Use the GetBarcodeData function to get the barcode. This function should
                        // be only used from within the Windows message queue handler. This function returns
                        // the actual barcode data.To get the symbology of the most recently decoded barcode, 
                        // use the GetSymbology() function.
                        retVal = Scan.GetBarcodeData(data, IscpLogic.IMAGE_BUF_SIZE, out length);

                        if (retVal == (ushort)ReturnValues.IS_OK)
                        {
                            // The first two bytes are a big-endian length, so 0x01 then 0x2C gives
                            // 300. Because the value is built in a short, a high byte of 0x80 or
                            // above gives a negative result, which the >= 0 test rejects.
                            barcodeDataLength = Marshal.ReadByte(data, 0);
                            barcodeDataLength <<= 8;
                            barcodeDataLength += Marshal.ReadByte(data, 1);
                            // The payload starts after the two length bytes, so length + 2 must
                            // fit in the buffer. When the check fails, the result stays empty.
                            if (barcodeDataLength >= 0 && barcodeDataLength + 2 <= bufferSize)
                            {
                                for (i = 0; i < barcodeDataLength; i++)
                                {
                                    tempData[i] = Marshal.ReadByte(data, i + 2);
                                }
                                builder.Append(Asc.GetChars(tempData, 0, barcodeDataLength));
                            }
                        }
                        break;
                    case ExtBarcodeEvent:
                        retVal = Scan.GetBarcodeDataEx(data, IscpLogic.IMAGE_BUF_SIZE, out length);
                        
                        if (retVal == (ushort)ReturnValues.IS_OK)
                        {
                            // Bytes 1 to 10 hold five big-endian 16-bit lengths, each assembled
                            // the same way as in BarcodeEvent. The copy below starts at offset 13.
                            byte DecoderSource = Marshal.ReadByte(data, 0);

                            short barcodeLength = Marshal.ReadByte(data, 1);
                            barcodeLength <<= 8;
                            barcodeLength += Marshal.ReadByte(data, 2);

                            short barcodeDetailsLength = Marshal.ReadByte(data, 3);
                            barcodeDetailsLength <<= 8;
                            barcodeDetailsLength += Marshal.ReadByte(data, 4);

                            short symbologyDetailsLength = Marshal.ReadByte(data, 5);
                            symbologyDetailsLength <<= 8;
                            symbologyDetailsLength += Marshal.ReadByte(data, 6);

                            short sampleCanvasLength = Marshal.ReadByte(data, 7);
                            sampleCanvasLength <<= 8;
                            sampleCanvasLength += Marshal.ReadByte(data, 8);

                            short snapshotCanvasLength = Marshal.ReadByte(data, 9);
                            snapshotCanvasLength <<= 8;
                            snapshotCanvasLength += Marshal.ReadByte(data, 10);

                            // Five fields are summed, for example 8 + 20 + 5 + 0 + 0 = 33 bytes
                            // copied from offset 13, so 33 + 13 must fit in the buffer. The sum is
                            // taken in int, so five 16-bit values cannot overflow it.
                            int extDataLength = barcodeLength + barcodeDetailsLength + symbologyDetailsLength + sampleCanvasLength + snapshotCanvasLength;

                            if (extDataLength >= 0 && extDataLength + 13 <= bufferSize)
                            {
                                for (i = 0; i < extDataLength; i++)
                                {
                                    tempData[i] = Marshal.ReadByte(data, i + 13);
                                }

                                builder.Append(Asc.GetChars(tempData, 0, extDataLength));
                            }
                            else
                            {
                                builder.Append("GetBarcodeDataEx error!");
                            }
                        }
                        else
                        {
                            builder.Append("GetBarcodeDataEx error!");
                        }
                        break;
                    case ExtBarcodeEvent2:
                        retVal = Scan.GetBarcodeDataEx2(data, IscpLogic.IMAGE_BUF_SIZE, out length);
                        // This Windows message is not handled.
                        builder.Append("GetBarcodeDataEx2 data is unhandled!");
                        break;
                    case NotificationEvent:
                        if(barcodeOnly)
                        {
                            // If the decode window is only responding to barcode information, just return.
                            builder.Append("");
                        }
                        else
                        {
                            // This Windows message is not handled.
                            builder.Append("NotificationEvent data is unhandled!");
                        }
                        break;
                    case ImageDataEvent:
                        if(barcodeOnly)
                        {
                            // If the decode window is only responding to barcode information, just return.
                            builder.Append("");
                        }
                        else
                        {
                            // This Windows message is not handled.
                            builder.Append("ImageDataEvent data is unhandled!");
                        }
                        break;
                    default:
                        // This Windows message is not handled.
                        builder.Append("Error: Default data handler has been triggered!");
                        break;
                }
            }
            catch(Exception Ex)
            {
                // An exception leaves whatever text was built so far, often empty, as the return
                // value.
                Console.WriteLine("Exception caught in DataReceived. Ex = {0}", Ex.Message);
            }
            finally
            {
                // This runs on every path, so the native buffer is released once per message.
                Marshal.FreeHGlobal(data);
            }

            return builder.ToString();
        }
    }
}
