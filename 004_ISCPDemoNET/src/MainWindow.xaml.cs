/*
 * Drives a scanner through the wrapper object m_Isdc and shows what it reports. The constructor
 * registers two message ids and initialises the library, and OnSourceInitialized hooks WndProc so
 * the library's window messages reach the window. The connect button runs a configuration dialog,
 * connects, sends a control command, writes one setup block and reads a status reply whose text
 * names the product; only after all of that are the device buttons enabled. Barcode and image data
 * arrive through WndProc or a snap request, and every command shares the fixed byte buffers and
 * the counters nBytesInInputBuffer and nBytesReturned. A shown image is copied into SaveImage so a
 * right-click can re-encode it to a file.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using System.IO;
using Microsoft.Win32;

namespace ISCP_Demo_NET
{
  /// <summary>
  /// Interaction logic for MainWindow.xaml
  /// </summary>
public partial class MainWindow : Window
{
  /// <summary>
  /// The single wrapper instance that every device call goes through; it exists before Initialise
  /// runs in the constructor.
  /// </summary>
  private IntermecIsdc.IsdcWrapper m_Isdc = new IntermecIsdc.IsdcWrapper();
  /// <summary>
  /// Message ids that WndProc compares each incoming message against; both stay 0 until the
  /// constructor sets them.
  /// </summary>
  private int msgint_raw                                    = 0;
  private int msgint_iscp                                   = 0;

  /// <summary>
  /// Result of the last wrapper call, where 0 means success; ScannerCfg reports its outcome only
  /// through this field.
  /// </summary>
  private IntermecIsdc.DllErrorCode m_Error;

  private Boolean ScannerConnected = false;

  /// <summary>
  /// Shared buffers: InputBuffer holds the command being built, OutputBuffer the reply, and
  /// BarcodeBuffer and ImageBuffer incoming data. ScannerCfg writes 75 bytes, which fits the
  /// 100-byte InputBuffer.
  /// </summary>
  private byte[] BarcodeBuffer = new byte[500];
  private byte[] InputBuffer = new byte[100];
  /// <summary>
  /// ImageBuffer and SaveImage are the same size, so the BlockCopy in DisplayImage fits whenever
  /// the received count fits ImageBuffer.
  /// </summary>
  private byte[] ImageBuffer = new byte[721920];
  private byte[] SaveImage = new byte[721920];
  private byte[] OutputBuffer = new byte[250];

  /// <summary>
  /// nBytesInInputBuffer is both the write index and the length sent with each command, so each
  /// builder sets it to 0 first; nBytesReturned is overwritten by every call that reports a length.
  /// </summary>
  private uint nBytesInInputBuffer = 0;
  private uint nBytesReturned = 0;

  /// <summary>
  /// Set by DisplayImage; until then the right-click save handler returns at once.
  /// </summary>
  private Boolean ImageReady= false;


  public MainWindow()
  {
    InitializeComponent();
    // Device buttons stay disabled until the connect sequence completes.
    ButtonManagement(false);
    // Registered here, before any connection exists, so both ids are known before the first
    // notification can arrive.
    msgint_raw                = m_Isdc.RegisterWindowMessage("WM_RAW_DATA");
    msgint_iscp               = m_Isdc.RegisterWindowMessage("WM_ISCP_FRAME");

    //
    // Initialisation of the Isdc dll
    //
    ScannerInit();

    String DLL_version;
    m_Error = m_Isdc.GetDllVersion(out DLL_version);
    // On failure the error box is shown and the return skips both label assignments.
    if (m_Error != 0)
    {
      MessageError(m_Error);
      return;
    }
    label3.Content = DLL_version;

    label4.Content = "Product connected: none";
  }

  /// <summary>
  /// A WPF window has no WndProc to override; its HwndSource exists only once the source is
  /// initialised, so the hook is added here rather than in the constructor. Without it WndProc
  /// never sees the library's messages.
  /// </summary>
  protected override void OnSourceInitialized(EventArgs e)
  {
    base.OnSourceInitialized(e);
    HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
    source.AddHook(new HwndSourceHook(WndProc));
  }

  /// <summary>
  /// Returns the Initialise result and also leaves it in m_Error.
  /// </summary>
  private IntermecIsdc.DllErrorCode ScannerInit()
   {
     String rkey = "HKCU\\SOFTWARE\\Intermec\\IsdcNetApp";
     byte device_name;

     // The following lines are needed to use the ISDC dll
     m_Error = m_Isdc.Initialise(rkey, out device_name);
     return m_Error;
   }

  /// <summary>
  /// Toggles on ScannerConnected. On connect, each failing step shows its error and returns,
  /// leaving later steps undone; because ScannerConnected is set before the command and setup
  /// steps, a return after that point leaves the button reading Disconnect.
  /// </summary>
  private void button1_Click(object sender, RoutedEventArgs e)
  {
    if (ScannerConnected == false)
    {
      m_Error = m_Isdc.ConfigurationDialog();
      if (m_Error != 0)
      {
        MessageError(m_Error);
        return;
      }

      m_Error = m_Isdc.Connect();
      if (m_Error != 0)
      {
        MessageError(m_Error);
        return;
      }

      ScannerConnected = true;
      button1.Content = "Disconnect";

      //
      //  Setting the Scanner Timeout to 2.5 seconds
      //
      nBytesInInputBuffer = 0;
      InputBuffer[nBytesInInputBuffer++] = 0x50;
      InputBuffer[nBytesInInputBuffer++] = 0x40;
      InputBuffer[nBytesInInputBuffer++] = 0x00;
      m_Isdc.ControlCommand(InputBuffer, nBytesInInputBuffer, OutputBuffer, out nBytesReturned);

      //
      //  Setting the Scanner Configuration with the recommended values
      //
      ScannerCfg();
      // A configuration the scanner did not take is reported, and the device buttons stay
      // disabled; Disconnect still closes the connection.
      if (m_Error != 0)
      {
        MessageError(m_Error);
        return;
      }

      //
      //  Getting the product code, for displaying the type of product in the application
      //
      nBytesInInputBuffer = 0;
      InputBuffer[nBytesInInputBuffer++] = 0x30;
      InputBuffer[nBytesInInputBuffer++] = 0xC0;
      // The reply's first 4 bytes are skipped; the rest is read as ASCII product text.
      m_Error = m_Isdc.StatusRead(InputBuffer, nBytesInInputBuffer, OutputBuffer, out nBytesReturned);
      // A failed read, or a reply too short to hold the 4 bytes skipped below, names no product.
      if (m_Error != 0 || nBytesReturned < 4)
      {
        MessageError(m_Error);
        return;
      }

      // Example: with nBytesReturned of 10, the 6 bytes at indices 4 to 9 become the product text.
      label4.Content = "Product connected: " + System.Text.Encoding.ASCII.GetString(OutputBuffer, 4, (Int32)nBytesReturned - 4);
      ButtonManagement(true);
    }
    else
    {
      m_Isdc.Disconnect();
      ScannerConnected = false;
      button1.Content = "Connect";
      label4.Content = "Product connected: none";
      ButtonManagement(false);
    }
  }

  /// <summary>
  /// Builds one 75-byte block and sends it with a single SetupWrite: a 3-byte prefix, then two
  /// 36-byte runs. The second run starts at 0x6A 0xC0 instead of 0x6A 0xC1 and otherwise repeats
  /// the first run byte for byte.
  /// </summary>
  private void ScannerCfg()
  {
    //
    //  Scanner configuration, we are configuring all the available options with the recommended values
    //
    nBytesInInputBuffer = 0;
    InputBuffer[nBytesInInputBuffer++] = 0x73;
    InputBuffer[nBytesInInputBuffer++] = 0x40;
    InputBuffer[nBytesInInputBuffer++] = 0x01;
    InputBuffer[nBytesInInputBuffer++] = 0x6A;
    InputBuffer[nBytesInInputBuffer++] = 0xC1;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x20;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x01;
    InputBuffer[nBytesInInputBuffer++] = 0x01;
    InputBuffer[nBytesInInputBuffer++] = 0x02;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x03;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x04;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x05;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x07;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x09;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x41;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x42;
    InputBuffer[nBytesInInputBuffer++] = 0x01;
    InputBuffer[nBytesInInputBuffer++] = 0x3C;
    InputBuffer[nBytesInInputBuffer++] = 0x80;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x08;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    // Second run; a change to one run usually has to be repeated in the other to keep them
    // matching.
    InputBuffer[nBytesInInputBuffer++] = 0x6A;
    InputBuffer[nBytesInInputBuffer++] = 0xC0;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x20;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x01;
    InputBuffer[nBytesInInputBuffer++] = 0x01;
    InputBuffer[nBytesInInputBuffer++] = 0x02;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x03;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x04;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x05;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x07;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x09;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x41;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x42;
    InputBuffer[nBytesInInputBuffer++] = 0x01;
    InputBuffer[nBytesInInputBuffer++] = 0x3C;
    InputBuffer[nBytesInInputBuffer++] = 0x80;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x08;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    // The result is stored in m_Error, which the caller checks.
    m_Error = m_Isdc.SetupWrite(InputBuffer, nBytesInInputBuffer, OutputBuffer, out nBytesReturned);
  }

  /// <summary>
  /// Turns a wrapper code into text and shows it in an error box; any code without its own case
  /// falls to the default text.
  /// </summary>
  private void MessageError(IntermecIsdc.DllErrorCode error)
  {
    string msg;
    switch (error)
    {
      case IntermecIsdc.DllErrorCode.DLLE_INVALID_BUFFER:
       msg= "Invalid input buffer";
      break;

      case IntermecIsdc.DllErrorCode.DLLE_OUTPUT_BUFFER_TOO_SMALL:
       msg= "Output buffer too small";
      break;

      case IntermecIsdc.DllErrorCode.DLLE_REGISTRY:
       msg= "Registry error => check registry permission";
      break;

      case IntermecIsdc.DllErrorCode.DLLE_NOT_INIT:
       msg= "DLL not initialized => use Initialize function first";
      break;

      case IntermecIsdc.DllErrorCode.DLLE_NO_DEVICE:
       msg= "No device found";
      break;

      case IntermecIsdc.DllErrorCode.DLLE_INTERFACE_UNAVAILABLE:
       msg= "Interface port not available";
      break;

      case IntermecIsdc.DllErrorCode.DLLE_CONNECTION_LOST:
       msg= "Connection lost";
      break;

      case IntermecIsdc.DllErrorCode.DLLE_OPERATION_CANCELLED:
       msg= "Operation cancelled (by user)";
      break;

      case IntermecIsdc.DllErrorCode.DLLE_INTERNAL_ERROR:
       msg= "Internal error";
      break;

      default:
        msg="Internal error";
      break;
    }
    MessageBox.Show(msg, "Intermec Demo", MessageBoxButton.OK, MessageBoxImage.Error);
  }

  /// <summary>
  /// Called for every message to the window. handled is never set, so each message still gets
  /// normal processing, and IntPtr.Zero is returned. The two id tests are separate ifs.
  /// </summary>
  private IntPtr WndProc(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
  {
    if (msg == msgint_raw)
    {
      // Raw path: the whole 500-byte buffer is decoded, but only the first nBytesReturned
      // characters are scanned, and only printable ASCII 32 to 126 is kept. Example: bytes "AB",
      // CR, LF with a count of 4 give "AB".
      m_Isdc.GetRawData(BarcodeBuffer, out nBytesReturned);
      string barcode = "";
      String tmpString = System.Text.Encoding.ASCII.GetString(BarcodeBuffer);
      for (int cnt = 0; cnt < nBytesReturned; cnt++)
      {
        if ((tmpString[cnt] > 31) && (tmpString[cnt] < 127))
        {
          barcode += tmpString[cnt].ToString();
        }
      }
      listBox1.Items.Add(barcode);
    }

    if (msg == msgint_iscp)
    {
      //
      //  Do we have image data or barcode data
      //
      if (wParam.ToInt32() == 0x71)
      {
        // A failed read leaves the image shown as it was.
        if (m_Isdc.GetImageData(ImageBuffer, out nBytesReturned) == 0)
          DisplayImage(ImageBuffer,nBytesReturned);
      }
      if (wParam.ToInt32() == 0x64)
      {
        // Barcode frame: byte 8 holds the character count and the text starts at index 13.
        // Example: if BarcodeBuffer[8] is 5, characters 13 to 17 are shown. Unlike the raw path,
        // nothing is filtered.
        m_Isdc.GetBarcodeDataEx(BarcodeBuffer, out nBytesReturned);
        string barcode = "";
        String tmpString = System.Text.Encoding.ASCII.GetString(BarcodeBuffer);
        for (int cnt = 0; cnt < BarcodeBuffer[8]; cnt++)
        {
          barcode += tmpString[13+cnt].ToString();
        }
        listBox1.Items.Add(barcode);
      }
    }
    return IntPtr.Zero;
  }

  /// <summary>
  /// The image proper starts after a header whose size comes from the big-endian 16-bit RasterSize
  /// (bytes 0 and 1) and HeaderSize (bytes 2 and 3), plus 12.
  /// </summary>
  public void DisplayImage(byte[] buffer,uint ByteInBuffer)
  {
    //
    //  The buffer contains some data at the beginning that is showing what is the type of image
    //
    int tmp = buffer[0] << 8 & 0xFF00;
    // Example: bytes 0x01 and 0x2C give 0x012C, which is 300; the 0xFF00 mask keeps only the
    // shifted high byte.
    int RasterSize = tmp | buffer[1];
    tmp = buffer[2] << 8 & 0xFF00;
    int HeaderSize = tmp | buffer[3];
    int IFormat = buffer[8];
    int JPGQuality = buffer[18];
    int AEQuality = buffer[16];

    tmp = buffer[12] << 8 & 0xFF00;
    int ImageWidth = tmp | buffer[13];
    tmp = buffer[14] << 8 & 0xFF00;
    int ImageHeight = tmp | buffer[15];
    int DecodeStatus = buffer[23] & 0xFF;
    int Symb = buffer[22] << 8 & 0xFF00;
    int Length = buffer[21] << 16 & 0xFF0000;

    // Example: RasterSize 300 and HeaderSize 20 give a 332-byte offset.
    int length = RasterSize + HeaderSize + 12;

    // Shifts the payload down to index 0 in place. The stream below wraps the whole array, not
    // just the payload.
    for (int i = 0; i < ByteInBuffer - length; i++)
    {
      buffer[i] = buffer[i + length];
    }
    //
    //  Copy the image data without the beginning data in the buffer
    //
    BitmapImage bitmap = new BitmapImage();
    // BitmapImage picks the decoder from the bytes in the stream, so no format is passed.
    MemoryStream myStream = new MemoryStream(buffer);
    bitmap.BeginInit();
    bitmap.StreamSource = myStream;
    bitmap.EndInit();

    //
    // Display the image in the UI
    //
    image1.Source = bitmap;

    //
    // Save the image for future use
    //
    Buffer.BlockCopy(buffer, 0, SaveImage, 0, (int)ByteInBuffer);

    //
    //  Display/Save Image already available
    //
    ImageReady = true;
  }

  /// <summary>
  /// Sends the same 3-byte control command as button4, then requests image data with a 1-byte
  /// argument of 1 and shows the result; a failure at either step stops with an error box.
  /// </summary>
  private void button2_Click(object sender, RoutedEventArgs e)
  {
    byte[] buffer = new byte[1];

    nBytesInInputBuffer = 0;

    //
    // Arming the trigger to take an image and then ask to read the Image
    //
    InputBuffer[nBytesInInputBuffer++] = 0x20;
    InputBuffer[nBytesInInputBuffer++] = 0x40;
    InputBuffer[nBytesInInputBuffer++] = 0x01;
    m_Error = m_Isdc.ControlCommand(InputBuffer, nBytesInInputBuffer, OutputBuffer, out nBytesReturned);
    if (m_Error != 0)
    {
      MessageError(m_Error);
      return;
    }

    //
    //  Requesting to read the Image always at the beginning
    //
    buffer[0] = 1;
    m_Error = m_Isdc.ImageDataRead(buffer, ImageBuffer, out nBytesReturned);
    if (m_Error != 0)
    {
      MessageError(m_Error);
      return;
    }
    DisplayImage(ImageBuffer, nBytesReturned);
  }

  //
  // Reversing the string
  private static Boolean ReverseString(string src, ref string dst)
  {
    dst = "";
    for (int i = src.Length - 1; i >= 0; i--)
      dst += src[i];

    return true;//Pass
  }

  /// <summary>
  /// Saves the last shown image, re-encoded in the format picked from the chosen file name's last
  /// three characters.
  /// </summary>
  private void image1_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
  {
    char[] Val;
    String FileName;
    String ReverseName = null;
    uint ImageType = 0;

    if (ImageReady == false)
      return;
    SaveFileDialog Save_dialog = new SaveFileDialog();
    Save_dialog.Filter = "JPeg Image|*.jpg|Tiff Image|*.tif|Bmp Image|*.bmp|Gif Image|*.gif|Png Image|*.png";
    Save_dialog.Title = "Save an Image File";

    if (Save_dialog.ShowDialog() == true)
    {
      //
      //  Get the file name and the type of image we need to save
      //
      FileName = Save_dialog.FileName;
      //
      //  Reversing the string to have the type of image
      //
      ReverseString(FileName, ref ReverseName);
      // After reversing, the first three characters are the file's last three in reverse order.
      // For example, "pic.png" becomes "gnp.cip", and that matches png. If no case matches,
      // ImageType stays 0, the file is still created, and nothing is written to it.
      Val = ReverseName.ToCharArray(0, 3);
      // At most one test can match, since the five patterns differ. Longer extensions match none:
      // "x.jpeg" reverses to "gepj.x", whose first three are "gep".
      if ((Val[0] == 'f') && (Val[1] == 'i') && (Val[2] == 't'))
      {
        ImageType = 1;
      }
      if ((Val[0] == 'g') && (Val[1] == 'p') && (Val[2] == 'j'))
      {
        ImageType = 2;
      }
      if ((Val[0] == 'p') && (Val[1] == 'm') && (Val[2] == 'b'))
      {
        ImageType = 3;
      }
      if ((Val[0] == 'f') && (Val[1] == 'i') && (Val[2] == 'g'))
      {
        ImageType = 4;
      }
      if ((Val[0] == 'g') && (Val[1] == 'n') && (Val[2] == 'p'))
      {
        ImageType = 5;
      }

      //
      //  Create the file
      //
      FileStream OutputFile = new FileStream(FileName, FileMode.Create);

      //
      //  Copy the image in a new buffer
      //
      BitmapImage bitmap = new BitmapImage();
      // Decodes SaveImage again so each encoder gets a BitmapFrame; the output format follows the
      // extension, not the format the scanner sent.
      MemoryStream myStream = new MemoryStream(SaveImage);
      bitmap.BeginInit();
      bitmap.StreamSource = myStream;
      bitmap.EndInit();

      //
      //  Save the image depending on the extension given by the user
      //
      if (ImageType == 1)
      {
        TiffBitmapEncoder tif_encoder = new TiffBitmapEncoder();
        tif_encoder.Compression = TiffCompressOption.Default;
        tif_encoder.Frames.Add(BitmapFrame.Create(bitmap));
        tif_encoder.Save(OutputFile);
      }
      if (ImageType == 2)
      {
        JpegBitmapEncoder enc_jpg = new JpegBitmapEncoder();
        enc_jpg.Frames.Add(BitmapFrame.Create(bitmap));
        // 100 is the top of the encoder's 1 to 100 range; it is set before Save, which is when it
        // takes effect.
        enc_jpg.QualityLevel = 100;
        enc_jpg.Save(OutputFile);
      }

      if (ImageType == 3)
      {
        BmpBitmapEncoder bmp_encoder = new BmpBitmapEncoder();
        bmp_encoder.Frames.Add(BitmapFrame.Create(bitmap));
        bmp_encoder.Save(OutputFile);
      }

      if (ImageType == 4)
      {
        GifBitmapEncoder gif_encoder = new GifBitmapEncoder();
        gif_encoder.Frames.Add(BitmapFrame.Create(bitmap));
        gif_encoder.Save(OutputFile);
      }

      if (ImageType == 5)
      {
        PngBitmapEncoder png_encoder = new PngBitmapEncoder();
        png_encoder.Frames.Add(BitmapFrame.Create(bitmap));
        png_encoder.Save(OutputFile);
      }
      // Close flushes the encoded bytes and releases the file.
      OutputFile.Close();
    }
  }

  /// <summary>
  /// Same 3-byte command as the first step of button2, but no image is requested and the result
  /// goes only into m_Error, with no error box.
  /// </summary>
  private void button4_Click(object sender, RoutedEventArgs e)
  {
    //
    // This is a scan command
    //
    nBytesInInputBuffer = 0;
    InputBuffer[nBytesInInputBuffer++] = 0x20;
    InputBuffer[nBytesInInputBuffer++] = 0x40;
    InputBuffer[nBytesInInputBuffer++] = 0x01;
    m_Error = m_Isdc.ControlCommand(InputBuffer, nBytesInInputBuffer, OutputBuffer, out nBytesReturned);
  }

  /// <summary>
  /// The same command as button4 with a final byte of 0x00 instead of 0x01; button8 also sends it
  /// before closing.
  /// </summary>
  private void button5_Click(object sender, RoutedEventArgs e)
  {
    //
    // Interesting command to disable the trigger
    //
    nBytesInInputBuffer = 0;
    InputBuffer[nBytesInInputBuffer++] = 0x20;
    InputBuffer[nBytesInInputBuffer++] = 0x40;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    m_Error = m_Isdc.ControlCommand(InputBuffer, nBytesInInputBuffer, OutputBuffer, out nBytesReturned);
  }

  /// <summary>
  /// button6 and button7 differ only in the final byte, 0x01 here and 0x00 there; neither reports a
  /// failure.
  /// </summary>
  private void button6_Click(object sender, RoutedEventArgs e)
  {
    //
    // Laser on
    //
    nBytesInInputBuffer = 0;
    InputBuffer[nBytesInInputBuffer++] = 0x50;
    InputBuffer[nBytesInInputBuffer++] = 0x43;
    InputBuffer[nBytesInInputBuffer++] = 0x01;
    m_Error = m_Isdc.ControlCommand(InputBuffer, nBytesInInputBuffer, OutputBuffer, out nBytesReturned);
  }

  private void button7_Click(object sender, RoutedEventArgs e)
  {
    //
    // Laser off
    //
    nBytesInInputBuffer = 0;
    InputBuffer[nBytesInInputBuffer++] = 0x50;
    InputBuffer[nBytesInInputBuffer++] = 0x43;
    InputBuffer[nBytesInInputBuffer++] = 0x00;
    m_Error = m_Isdc.ControlCommand(InputBuffer, nBytesInInputBuffer, OutputBuffer, out nBytesReturned);
  }

  /// <summary>
  /// One switch for the five device buttons; button1 and button8 are never disabled here.
  /// </summary>
  private void ButtonManagement(Boolean status)
  {
    button2.IsEnabled = status; // Snap Image
    button4.IsEnabled = status; // Scan
    button5.IsEnabled = status; // stop scan
    button6.IsEnabled = status; // laser on
    button7.IsEnabled = status; // laser off
  }

  /// <summary>
  /// Only while connected does it send the trigger-off command, then the 2-byte 0x40 0x02 command,
  /// then Disconnect and Deinitialize; Shutdown runs either way.
  /// </summary>
  private void button8_Click(object sender, RoutedEventArgs e)
  {
    //
    // Disconnect and close
    //
    if (ScannerConnected == true)
    {
      nBytesInInputBuffer = 0;
      InputBuffer[nBytesInInputBuffer++] = 0x20;
      InputBuffer[nBytesInInputBuffer++] = 0x40;
      InputBuffer[nBytesInInputBuffer++] = 0x00;
      m_Error = m_Isdc.ControlCommand(InputBuffer, nBytesInInputBuffer, OutputBuffer, out nBytesReturned);
      //
      //  Cancel the scan session just in case
      //
      nBytesInInputBuffer = 0;
      InputBuffer[nBytesInInputBuffer++] = 0x40;
      InputBuffer[nBytesInInputBuffer++] = 0x02;
      m_Isdc.ControlCommand(InputBuffer, nBytesInInputBuffer, OutputBuffer, out nBytesReturned);
      m_Isdc.Disconnect();
      m_Isdc.Deinitialize();
    }
    Application.Current.Shutdown();
  }
}
}
