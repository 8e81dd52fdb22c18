namespace IscpRsApp_Net {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.IO;
    using System.Drawing.Imaging;

    /// <summary>
    /// Snapshot screen for the iSCP snapshot feature. Will low-level iSCP
    /// image capture, manage the UI, and request an iSCP image capture.
    /// Contains the UI logic of the snapshot control panel
    /// </summary>
    public class Snapshot : System.Windows.Forms.Form
    {
        //Reference to the shared GUI logic message processing
        //window. Used for iSCP logic interactions and receipt of iSCP
        //messages
        private WndMessageProc m_MsgProcWnd = null;
        private SnapshotConfigData m_SnapshotConfig = null;

        //Controls
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Button btnSnapshot;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Button btnLoadImg;
        private System.Windows.Forms.Button btnSaveImage;
        private System.Windows.Forms.ProgressBar progImageLoad;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The image data header is 12 bytes, and the image header that follows it starts at this
        /// offset into the receive buffer.
        /// </summary>
        const int ImageDataHeaderSize = 12;

        /// <summary>
        /// Validates the parameters and sets the initial conditions
        /// </summary>
        /// <param name="snapshotConfig">Snapshot configuration of this module</param>
        /// <param name="wndMessageProc">GUI and iSCP logic handler class</param>
        public Snapshot(SnapshotConfigData snapshotConfig, WndMessageProc wndMessageProc)
        {
            // The form registers with the message window before its controls are built, so nothing
            // InitSnapshotDlg triggers can rely on this form's controls yet.
            m_SnapshotConfig = snapshotConfig;
            m_MsgProcWnd = wndMessageProc;
            m_MsgProcWnd.InitSnapshotDlg(this);
            InitializeComponent();
        }

        /// <summary>
        /// Sets the snapshot configuration settings on the current snapshot configuration form
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Parameter associated with this event</param>
        private void btnConfig_Click(object sender, System.EventArgs e)
        {
            // Refresh the configuration first so the settings dialog opens with the current values
            // rather than stale ones.
            m_SnapshotConfig.GetCurrentSnapShotConfiguration();
            SnapshotSettings snapshotSettings=new SnapshotSettings(m_SnapshotConfig);
            // This is modal, so the click handler returns only after the settings dialog is
            // closed.
            snapshotSettings.ShowDialog();
            snapshotSettings.Dispose();
        }

        /// <summary>
        /// Load an image form a file to the image display
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Parameter associated with this event</param>
        private void btnLoadImg_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog open=new OpenFileDialog();
            open.InitialDirectory = m_SnapshotConfig.Current.ImagePath;
            open.Filter = "Picture Files|*.bmp; *.jpg";
            open.ShowDialog();
            // The stretch mode is set even when the dialog is cancelled, and it applies to
            // whatever image is already shown.
            picImage.SizeMode=PictureBoxSizeMode.StretchImage;

            // A cancelled dialog leaves FileName empty, which leaves the current image in place.
            if(open.FileName!=null &&open.FileName.Length>0)
            {	
                Bitmap bmp=new Bitmap(open.FileName);
                // The image shown before is released, and with it the file it was loaded from.
                if (picImage.Image != null)
                    picImage.Image.Dispose();
                picImage.Image = bmp;
            }
        }

        /// <summary>
        /// Saves the current image to a file
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Parameter associated with this event</param>
        private void btnSaveImage_Click(object sender, System.EventArgs e)
        {
            // With nothing displayed there is nothing to save, so no dialog is shown.
            if(picImage.Image != null)
            {
                SaveFileDialog save=new SaveFileDialog();
                save.InitialDirectory = m_SnapshotConfig.Current.ImagePath;
                save.Filter="BMP|*.bmp|JPEG|*.jpg";
                save.ShowDialog();
                // An empty name means the dialog was cancelled and no file is written.
                if(save.FileName!=null && save.FileName.Length>0)
                    picImage.Image.Save(save.FileName, save.FilterIndex == 2 ? ImageFormat.Jpeg : ImageFormat.Bmp);
            }
        }

        /// <summary>
        /// Closes the snapshot control panel
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Parameter associated with this event</param>
        private void btnDone_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Requests a snapshot of the current scene view
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Parameter associated with this event</param>
        private void btnSnapshot_Click(object sender, System.EventArgs e)
        {
            //Request the image capture and load the results for display
            bool bRequestStatus = RequestImageCapture();
            // A false result covers both a non-zero read status and any exception raised during
            // capture or display.
            if( ! bRequestStatus)
            {
                MessageBox.Show("Failed to capture image");
            }
        }

        #region Image capture

        /// <summary>
        /// Gets the image configuration and performs a low-level iSCP image capture
        /// </summary>
        /// <returns>True on success, False on failure</returns>
        public bool RequestImageCapture()
        {
            //Buffer space to read incoming data into
            IntPtr pOut = IntPtr.Zero;
            // This stays false unless a read with zero status is followed by a display that does
            // not throw.
            bool captureSuccessful = false;

            try
            {
                // This single byte is the input block handed to ImageDataRead, and its length is
                // passed alongside it.
                byte[] inImage = { 1 };
                uint uInImageLen = inImage != null ? (uint)inImage.Length : 0;
                // The same size bounds the native allocation, the read and the image-data check in
                // DisplayCapturedImage, so all three must agree.
                uint uBufImageSize = IscpLogic.IMAGE_BUF_SIZE;
                byte[] lpOutImage = new byte[uBufImageSize];
                //Memory to hold the incoming message length
                uint lpOutMessageLength = 0;

                //Allocate the required buffer space
                pOut = Marshal.AllocHGlobal((int)uBufImageSize);

                byte[] tlvCommandBundle = { (byte)'P', (byte)'C', 0x00 }; //DB Continuous Decoding
                byte[] recBuf = null;
                uint recLth = 0;
                // recBuf and recLth are shared by every command here. Each reply overwrites the
                // last one, and no reply is inspected.
                IscpLogic.GetInstance().SendCommand(tlvCommandBundle,
                        CommandType.ControlCommand, ref recBuf, ref recLth);

                //Current engine and scene not import, set a minimal 
                //light preset and bump up the frame rate
                byte[] lightPresetCommand = new byte[] { (byte)'j', (byte)'p', //Set light preset
                                      0x00};
                // The setup writes go out after the first control command and before the
                // trigger-start command, so they are in place when the trigger starts.
                IscpLogic.GetInstance().SendCommand(lightPresetCommand,
                    CommandType.SetupWriteCommand, ref recBuf, ref recLth);

                //Add compression selection
                byte[] compressionCommand = new byte[] { (byte)'{', (byte)'H',  //Up to 1024x1024 pixels at full res (TIFF only)
                                      0x01};
                IscpLogic.GetInstance().SendCommand(compressionCommand,
                    CommandType.SetupWriteCommand, ref recBuf, ref recLth);
                byte[] triggerCommand = new byte[] { (byte)' ', (byte)'@',  //Immediate trigger execution
                                      0x01};
                // The capture is started here and read straight after. The stop command further
                // down is sent once the read returns.
                IscpLogic.GetInstance().SendCommand(triggerCommand,
                        CommandType.ControlCommand, ref recBuf, ref recLth);

                // The read writes into the native buffer pOut, up to uBufImageSize bytes. A zero
                // return means success.
                ushort usRV = IscpLogic.ImageDataRead(inImage,
                    uInImageLen,pOut, uBufImageSize, 
                    out lpOutMessageLength);

                // Stop is sent before the read status is checked, so it goes out whether or not
                // the read succeeded.
                byte[] tlvStopCommand = new byte[] { (byte)' ', (byte)'@', 0x00};  //To Stop trigger execution

                IscpLogic.GetInstance().SendCommand(tlvStopCommand,
                        CommandType.ControlCommand, ref recBuf, ref recLth);

                // A failed read leaves the displayed image unchanged.
                if (usRV != 0)
                {
                    System.Console.WriteLine("Error requesting image capture");
                    captureSuccessful = false;
                }
                else
                {
                    // The buffer is parsed only after a zero status, and it is freed in the
                    // finally block once display has finished.
                    DisplayCapturedImage(pOut);
                    captureSuccessful = true;
                }

            }
            catch (System.Exception)
            {
                // Any exception counts as a capture failure. This includes the oversize check in
                // DisplayCapturedImage.
                captureSuccessful = false;
            }
            finally
            {
                //Free the native memory
                Marshal.FreeHGlobal(pOut);
            }
            return captureSuccessful;
        }

        /// <summary>
        /// Loads the iSCP TLV image from the native memory buffer into the image
        /// display box
        /// </summary>
        /// <param name="pOut">Starting locatio of the iSCP TLV message</param>
        private void DisplayCapturedImage(IntPtr pOut)
        {
            //Read the image data header
            ImageDataHeader recImageDataHeader;
            // Data header layout: bytes 0-1 hold the header size, 2-3 the additional size, 4-7 the
            // data size, 8 the type, 9 the decode status and 10-11 the frame id. Multi-byte fields
            // take the first byte as the high byte, so bytes 0x01, 0x40 give 320.
            recImageDataHeader.ImageHeaderSize =
                ConvertLittleEndian(Marshal.ReadByte(pOut, 0),
                                    Marshal.ReadByte(pOut, 1));
            recImageDataHeader.AdditionalDataSize =
                ConvertLittleEndian(Marshal.ReadByte(pOut, 2),
                                    Marshal.ReadByte(pOut, 3));
            recImageDataHeader.ImageDataSize =
                ConvertLittleEndianLong(Marshal.ReadByte(pOut, 4),
                                        Marshal.ReadByte(pOut, 5),
                                        Marshal.ReadByte(pOut, 6),
                                        Marshal.ReadByte(pOut, 7));
            recImageDataHeader.ImageDataType = Marshal.ReadByte(pOut, 8);
            recImageDataHeader.DecodeStatus = Marshal.ReadByte(pOut, 9);
            recImageDataHeader.FrameID =
                ConvertLittleEndian(Marshal.ReadByte(pOut, 10),
                                    Marshal.ReadByte(pOut, 11));
            //Read the image header
            ImageHeader recImageHeader;
            // The image header fields are read at offsets 12 through 23 of the buffer.
            recImageHeader.Width =
                ConvertLittleEndian(Marshal.ReadByte(pOut, ImageDataHeaderSize),
                                    Marshal.ReadByte(pOut, ImageDataHeaderSize+1));
            recImageHeader.Height =
                ConvertLittleEndian(Marshal.ReadByte(pOut, ImageDataHeaderSize+2),
                                    Marshal.ReadByte(pOut, ImageDataHeaderSize+3));
            recImageHeader.RawDataFormat =
                    Marshal.ReadByte(pOut, ImageDataHeaderSize+4);
            recImageHeader.Polarity =
                Marshal.ReadByte(pOut, ImageDataHeaderSize+5);
            recImageHeader.Compression =
                Marshal.ReadByte(pOut, ImageDataHeaderSize+6);
            recImageHeader.Reserved1 =
                Marshal.ReadByte(pOut, ImageDataHeaderSize+7);
            recImageHeader.Reserved2 =
                Marshal.ReadByte(pOut, ImageDataHeaderSize +8);
            recImageHeader.Reserved3 =
                Marshal.ReadByte(pOut, ImageDataHeaderSize + 9);
            recImageHeader.Reserved4 =
                Marshal.ReadByte(pOut, ImageDataHeaderSize + 10);
            recImageHeader.Reserved5 =
                Marshal.ReadByte(pOut, ImageDataHeaderSize + 11);

            // Only JPEG compression is rendered. Any other value leaves the previous picture on
            // screen and still reports success.
            if (recImageHeader.Compression == (byte)Compression.JPEG)
            {
                //Stores the raw data bytes extracted from the TIFF image
                int nImageBytesOffset =
                    ImageDataHeaderSize + recImageDataHeader.ImageHeaderSize +
                    recImageDataHeader.AdditionalDataSize;

                //The image data must lie entirely within the receive buffer
                long lImageDataEnd = (long)nImageBytesOffset +
                    (long)recImageDataHeader.ImageDataSize;
                // The sum is done in long because ImageDataSize is a 32-bit unsigned value, and an
                // int sum could wrap and slip past this check.
                if (lImageDataEnd > (long)IscpLogic.IMAGE_BUF_SIZE)
                {
                    throw new IOException("Image data exceeds the receive buffer");
                }

                // The cast to int is within range once the check above passes, since the end
                // offset is bounded by the buffer size.
                MemoryStream memStream = new MemoryStream(
                    (int)recImageDataHeader.ImageDataSize);
                BinaryWriter binWriter = new BinaryWriter(memStream);

                //Cycle through the raw image bytes and build the image data
                for (int nCount = 0;
                     nCount < recImageDataHeader.ImageDataSize; nCount++)
                {
                    // Each byte is read from native memory relative to the image-data offset, so
                    // byte 0 of the image sits at nImageBytesOffset.
                    binWriter.Write(
                        Marshal.ReadByte(pOut, nCount + nImageBytesOffset));
                }

                //Render the image
                picImage.SizeMode=PictureBoxSizeMode.StretchImage;
                // The stream is decoded from its start, and the picture shown is a copy, so it
                // does not depend on the stream, which is closed below.
                memStream.Position = 0;
                using (Bitmap decoded = new Bitmap(memStream))
                    picImage.Image = new Bitmap(decoded);
                binWriter.Close();
                memStream.Close();
            }
        }
        #endregion
        
        #region Data conversion

        /// <summary>
        /// Converts two bytes from little to big endian
        /// </summary>
        /// <param name="firstByte">First byte</param>
        /// <param name="secondByte">Second byte</param>
        /// <returns>Converted value</returns>
        private ushort ConvertLittleEndian(byte firstByte, byte secondByte)
        {
            // The first byte becomes the high byte. For example, (0x12, 0x34) gives 0x1234 = 4660.
            // A byte shifted by 8 always fits in a ushort.
            ushort converted = firstByte;
            converted <<= 8;
            converted += secondByte;

            return converted;
        }


        /// <summary>
        /// Converts four bytes from little to big endian
        /// </summary>
        /// <param name="firstByte">First byte</param>
        /// <param name="secondByte">Second byte</param>
        /// <param name="thirdByte">Third byte</param>
        /// <param name="fourthByte">Fourth byte</param>
        /// <returns>Converted value</returns>
        private uint ConvertLittleEndianLong(byte firstByte, byte secondByte,
            byte thirdByte, byte fourthByte)
        {
            // The first byte ends up in the top 8 bits. For example, (0x00, 0x01, 0x00, 0x00)
            // gives 0x00010000 = 65536.
            uint converted = firstByte;
            converted <<= 8;
            converted += secondByte;
            converted <<= 8;
            converted += thirdByte;
            converted <<= 8;
            converted += fourthByte;

            return converted;
        }
        
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on an explicit Dispose, not during finalization.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        
        /// <summary>
        /// Initializes the Snapshot control panel
        /// </summary>
        private void InitializeComponent()
        {
            this.picImage = new System.Windows.Forms.PictureBox();
            this.btnSnapshot = new System.Windows.Forms.Button();
            this.btnConfig = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnLoadImg = new System.Windows.Forms.Button();
            this.btnSaveImage = new System.Windows.Forms.Button();
            this.progImageLoad = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();

            this.picImage.Location = new System.Drawing.Point(0, 0);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(240, 166);

            this.btnSnapshot.Location = new System.Drawing.Point(171, 241);
            this.btnSnapshot.Name = "btnSnapshot";
            this.btnSnapshot.Size = new System.Drawing.Size(66, 50);
            this.btnSnapshot.TabIndex = 1;
            this.btnSnapshot.Text = "Snapshot";
            this.btnSnapshot.Click += new System.EventHandler(this.btnSnapshot_Click);

            this.btnConfig.Location = new System.Drawing.Point(88, 241);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(66, 50);
            this.btnConfig.TabIndex = 1;
            this.btnConfig.Text = "Config";
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);

            this.btnDone.Location = new System.Drawing.Point(3, 241);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(66, 50);
            this.btnDone.TabIndex = 1;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);

            this.btnLoadImg.Location = new System.Drawing.Point(3, 198);
            this.btnLoadImg.Name = "btnLoadImg";
            this.btnLoadImg.Size = new System.Drawing.Size(111, 38);
            this.btnLoadImg.TabIndex = 2;
            this.btnLoadImg.Text = "Load Image";
            this.btnLoadImg.Click += new System.EventHandler(this.btnLoadImg_Click);

            this.btnSaveImage.Location = new System.Drawing.Point(126, 198);
            this.btnSaveImage.Name = "btnSaveImage";
            this.btnSaveImage.Size = new System.Drawing.Size(111, 38);
            this.btnSaveImage.TabIndex = 2;
            this.btnSaveImage.Text = "Save Image";
            this.btnSaveImage.Click += new System.EventHandler(this.btnSaveImage_Click);

            this.progImageLoad.Location = new System.Drawing.Point(3, 172);
            this.progImageLoad.Name = "progImageLoad";
            this.progImageLoad.Size = new System.Drawing.Size(234, 20);

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.progImageLoad);
            this.Controls.Add(this.btnSaveImage);
            this.Controls.Add(this.btnLoadImg);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.btnSnapshot);
            this.Controls.Add(this.picImage);
            this.Name = "Snapshot";
            this.Text = "Snapshot";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
