/*
 * The constructor copies the stored Current into the number boxes and fills each drop-down from
 * the data's option lists; selecting an item there also runs the handlers that enable the custom
 * width, height and offset boxes. Save reads every control back, derives width, height and offsets
 * from the chosen size and offset, sends seven setup writes through the IscpLogic singleton, one
 * per setting code, and then assigns the result to Current. The events screen gets the same
 * SnapshotConfigData object.
 */
namespace IscpRsApp_Net {
    using System;
    using System.Collections;
    using System.Windows.Forms;

    /// <summary>
    /// Snapshot configuration screen: image size, offset, resolution, compression and quality,
    /// and the way to the events screen. Save writes the choices to the engine and keeps them in
    /// the snapshot configuration's Current.
    /// </summary>
    public class SnapshotSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// Engine codes of the Resolution values Full, Half, Quarter and Eighth, as
        /// SnapshotConfigData.GetCurrentSnapShotConfiguration reads them back.
        /// </summary>
        private static readonly byte[] ResolutionCodes = { 0, 1, 3, 7 };

        /// <summary>
        /// Shared with the events screen opened from btnEvents_Click; the constructor reads Current
        /// from it and Save assigns Current back.
        /// </summary>
        private SnapshotConfigData m_SnapshotConfigData = null;

        //GUI Controls
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.ComboBox cmbSize;
        private System.Windows.Forms.NumericUpDown numWidth;
        private System.Windows.Forms.NumericUpDown numHeight;
        private System.Windows.Forms.Label lblOffset;
        private System.Windows.Forms.ComboBox cmbOffset;
        private System.Windows.Forms.NumericUpDown numXOffset;
        private System.Windows.Forms.NumericUpDown numYOffset;
        private System.Windows.Forms.Label lblResolution;
        private System.Windows.Forms.ComboBox cmbResolution;
        private System.Windows.Forms.Label lblCompression;
        private System.Windows.Forms.ComboBox cmbCompression;
        private System.Windows.Forms.Label lblQuality;
        private System.Windows.Forms.NumericUpDown numQuality;
        private System.Windows.Forms.Button btnEvents;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDone;

        /// <summary>
        /// Shows the current configuration; the option lists come from the configuration data.
        /// </summary>
        /// <param name="snapshotConfig">Snapshot configuration data</param>
        public SnapshotSettings(SnapshotConfigData snapshotConfig)
        {
            m_SnapshotConfigData = snapshotConfig;
            // Must run before the lines below, since the controls are created here.
            InitializeComponent();

            SnapshotConfig current = snapshotConfig.Current;
            // The boxes range from 0 to the Maximum set in InitializeComponent (MAX_IMAGE_WIDTH,
            // MAX_IMAGE_HEIGHT, 255 for quality), and NumericUpDown takes no value outside that
            // range, so the stored values have to lie within it.
            numWidth.Value = current.Width;
            numHeight.Value = current.Height;
            numXOffset.Value = current.XOffset;
            numYOffset.Value = current.YOffset;
            numQuality.Value = current.Quality;
            // Selecting an item raises SelectedIndexChanged, so the size and offset handlers set
            // the custom boxes' Enabled here; if no option matches, nothing is selected, and Save
            // needs a selection in all four drop-downs.
            Populate(cmbSize, snapshotConfig.Sizes, (int)current.ImageSize, delegate(object item) { return (int)((SizeConfig)item).ImageSize; });
            Populate(cmbOffset, snapshotConfig.Offsets, (int)current.Offset, delegate(object item) { return (int)((OffsetConfig)item).OffsetValue; });
            Populate(cmbResolution, snapshotConfig.Resolutions, (int)current.Resolution, delegate(object item) { return (int)((ResolutionConfig)item).ResolutionValue; });
            Populate(cmbCompression, snapshotConfig.Compressions, (int)current.Compression, delegate(object item) { return (int)((CompressionConfig)item).CompressionValue; });
        }

        /// <summary>
        /// Fills a drop down with the options and selects the one whose value is the current one
        /// </summary>
        private static void Populate(ComboBox box, ArrayList options, int current, Converter<object, int> valueOf)
        {
            // Options are added in list order; if several share the current value the last one
            // stays selected, and an empty list leaves the box empty.
            foreach (object option in options)
            {
                box.Items.Add(option);
                // Values are compared as ints, so each delegate casts the option to its config
                // class and its enum to int.
                if (valueOf(option) == current)
                    box.SelectedItem = option;
            }
        }

        /// <summary>
        /// The custom width and height are only used with the Custom size
        /// </summary>
        private void cmbSize_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Also runs from Populate when the constructor selects the stored size.
            bool bCustom = ((SizeConfig)cmbSize.SelectedItem).ImageSize == ImageSize.Custom;
            numWidth.Enabled = bCustom;
            numHeight.Enabled = bCustom;
        }

        /// <summary>
        /// The custom offsets are only used with the Custom offset
        /// </summary>
        private void cmbOffset_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            bool bCustom = ((OffsetConfig)cmbOffset.SelectedItem).OffsetValue == Offset.Custom;
            numXOffset.Enabled = bCustom;
            numYOffset.Enabled = bCustom;
        }

        /// <summary>
        /// Opens the snapshot events and notifications screen
        /// </summary>
        private void btnEvents_Click(object sender, System.EventArgs e)
        {
            // ShowDialog blocks until that screen closes; a form shown modally is not disposed by
            // Close, hence the explicit Dispose.
            SnapshotEventsAndNotifications events = new SnapshotEventsAndNotifications(m_SnapshotConfigData);
            events.ShowDialog();
            events.Dispose();
        }

        /// <summary>
        /// Writes the chosen settings to the engine and stores them as the current configuration
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            SnapshotConfig snapshotConfig = m_SnapshotConfigData.Current;
            SizeConfig size = (SizeConfig)cmbSize.SelectedItem;

            // Every field is set before the first write, so the commands below send the derived
            // values, not the raw control contents.
            snapshotConfig.ImageSize = size.ImageSize;
            // For a fixed size the option's own Width and Height are used and the width and height
            // boxes are ignored.
            snapshotConfig.Width = (size.ImageSize == ImageSize.Custom) ? (int)numWidth.Value : size.Width;
            snapshotConfig.Height = (size.ImageSize == ImageSize.Custom) ? (int)numHeight.Value : size.Height;
            snapshotConfig.Offset = ((OffsetConfig)cmbOffset.SelectedItem).OffsetValue;
            // The offsets place the image in the full sensor image, as the configuration read
            // back expects them.
            switch (snapshotConfig.Offset)
            {
                case Offset.Centered:
                    // Centres the image in the full sensor image: with a full width of 1001 and a
                    // Width of 400, XOffset = 601 / 2 = 300, integer division dropping the odd
                    // pixel.
                    snapshotConfig.XOffset = ((int)IscpLogic.IMAGE_WIDTH - snapshotConfig.Width) / 2;
                    snapshotConfig.YOffset = ((int)IscpLogic.IMAGE_HEIGHT - snapshotConfig.Height) / 2;
                    break;
                case Offset.UpperLeft:
                    snapshotConfig.XOffset = 0;
                    snapshotConfig.YOffset = 0;
                    break;
                default:
                    // Custom, and any other Offset value, take the user's boxes.
                    snapshotConfig.XOffset = (int)numXOffset.Value;
                    snapshotConfig.YOffset = (int)numYOffset.Value;
                    break;
            }
            snapshotConfig.Resolution = ((ResolutionConfig)cmbResolution.SelectedItem).ResolutionValue;
            snapshotConfig.Compression = ((CompressionConfig)cmbCompression.SelectedItem).CompressionValue;
            snapshotConfig.Quality = (int)numQuality.Value;

            // Compression and Quality are cut to one byte; Quality fits because numQuality stops
            // at 255.
            WriteSetting(0x52, (byte)snapshotConfig.Compression);
            WriteSetting(0x53, (byte)snapshotConfig.Quality);
            // The Resolution enum value indexes ResolutionCodes, so it must be 0 to 3; an enum
            // value of 2 sends code 3.
            WriteSetting(0x54, ResolutionCodes[(int)snapshotConfig.Resolution]);
            // Two-byte values go high byte first: an XOffset of 300 (0x012C) is sent as 0x01,
            // 0x2C, and any bits above the low 16 are dropped.
            WriteSetting(0x90, (byte)(snapshotConfig.XOffset >> 8), (byte)snapshotConfig.XOffset);
            WriteSetting(0x91, (byte)(snapshotConfig.YOffset >> 8), (byte)snapshotConfig.YOffset);
            WriteSetting(0x92, (byte)(snapshotConfig.Width >> 8), (byte)snapshotConfig.Width);
            WriteSetting(0x93, (byte)(snapshotConfig.Height >> 8), (byte)snapshotConfig.Height);

            //Store the current configuration
            m_SnapshotConfigData.Current = snapshotConfig;
        }

        /// <summary>
        /// Sends one snapshot setting ('j', its code, its value bytes) as a setup write
        /// </summary>
        private static void WriteSetting(byte code, params byte[] value)
        {
            // The layout is 'j', the code, then the value bytes: WriteSetting(0x90, 0x01, 0x2C)
            // builds the 4 bytes 'j', 0x90, 0x01, 0x2C.
            byte[] tlvCommandBundle = new byte[2 + value.Length];
            tlvCommandBundle[0] = (byte)'j';
            tlvCommandBundle[1] = code;
            value.CopyTo(tlvCommandBundle, 2);
            // SendCommand takes the reply buffer and length by ref; whatever it puts there is not
            // read.
            byte[] recBuf = null;
            uint recLth = 0;
            IscpLogic.GetInstance().SendCommand(tlvCommandBundle,
                CommandType.SetupWriteCommand, ref recBuf, ref recLth);
        }

        /// <summary>
        /// Closes the settings screen; settings not saved are dropped
        /// </summary>
        private void btnDone_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        #region Generated graphical user interface code
        /// <summary>
        /// Initializes the snapshot settings screen
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSize = new System.Windows.Forms.Label();
            this.cmbSize = new System.Windows.Forms.ComboBox();
            this.numWidth = new System.Windows.Forms.NumericUpDown();
            this.numHeight = new System.Windows.Forms.NumericUpDown();
            this.lblOffset = new System.Windows.Forms.Label();
            this.cmbOffset = new System.Windows.Forms.ComboBox();
            this.numXOffset = new System.Windows.Forms.NumericUpDown();
            this.numYOffset = new System.Windows.Forms.NumericUpDown();
            this.lblResolution = new System.Windows.Forms.Label();
            this.cmbResolution = new System.Windows.Forms.ComboBox();
            this.lblCompression = new System.Windows.Forms.Label();
            this.cmbCompression = new System.Windows.Forms.ComboBox();
            this.lblQuality = new System.Windows.Forms.Label();
            this.numQuality = new System.Windows.Forms.NumericUpDown();
            this.btnEvents = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.lblSize.Location = new System.Drawing.Point(0, 4);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(82, 20);
            this.lblSize.Text = "Size:";
            this.lblSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.cmbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSize.Location = new System.Drawing.Point(84, 4);
            this.cmbSize.Name = "cmbSize";
            this.cmbSize.Size = new System.Drawing.Size(153, 22);
            this.cmbSize.TabIndex = 0;
            this.cmbSize.SelectedIndexChanged += new System.EventHandler(this.cmbSize_SelectedIndexChanged);

            this.numWidth.Location = new System.Drawing.Point(84, 30);
            this.numWidth.Maximum = IscpLogic.MAX_IMAGE_WIDTH;
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new System.Drawing.Size(72, 22);
            this.numWidth.TabIndex = 1;

            this.numHeight.Location = new System.Drawing.Point(165, 30);
            this.numHeight.Maximum = IscpLogic.MAX_IMAGE_HEIGHT;
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new System.Drawing.Size(72, 22);
            this.numHeight.TabIndex = 2;

            this.lblOffset.Location = new System.Drawing.Point(0, 58);
            this.lblOffset.Name = "lblOffset";
            this.lblOffset.Size = new System.Drawing.Size(82, 20);
            this.lblOffset.Text = "Offset:";
            this.lblOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.cmbOffset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOffset.Location = new System.Drawing.Point(84, 58);
            this.cmbOffset.Name = "cmbOffset";
            this.cmbOffset.Size = new System.Drawing.Size(153, 22);
            this.cmbOffset.TabIndex = 3;
            this.cmbOffset.SelectedIndexChanged += new System.EventHandler(this.cmbOffset_SelectedIndexChanged);

            this.numXOffset.Location = new System.Drawing.Point(84, 84);
            this.numXOffset.Maximum = IscpLogic.MAX_IMAGE_WIDTH;
            this.numXOffset.Name = "numXOffset";
            this.numXOffset.Size = new System.Drawing.Size(72, 22);
            this.numXOffset.TabIndex = 4;

            this.numYOffset.Location = new System.Drawing.Point(165, 84);
            this.numYOffset.Maximum = IscpLogic.MAX_IMAGE_HEIGHT;
            this.numYOffset.Name = "numYOffset";
            this.numYOffset.Size = new System.Drawing.Size(72, 22);
            this.numYOffset.TabIndex = 5;

            this.lblResolution.Location = new System.Drawing.Point(0, 112);
            this.lblResolution.Name = "lblResolution";
            this.lblResolution.Size = new System.Drawing.Size(82, 20);
            this.lblResolution.Text = "Resolution:";
            this.lblResolution.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.cmbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResolution.Location = new System.Drawing.Point(84, 112);
            this.cmbResolution.Name = "cmbResolution";
            this.cmbResolution.Size = new System.Drawing.Size(153, 22);
            this.cmbResolution.TabIndex = 6;

            this.lblCompression.Location = new System.Drawing.Point(0, 140);
            this.lblCompression.Name = "lblCompression";
            this.lblCompression.Size = new System.Drawing.Size(82, 20);
            this.lblCompression.Text = "Compression:";
            this.lblCompression.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.cmbCompression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompression.Location = new System.Drawing.Point(84, 140);
            this.cmbCompression.Name = "cmbCompression";
            this.cmbCompression.Size = new System.Drawing.Size(153, 22);
            this.cmbCompression.TabIndex = 7;

            this.lblQuality.Location = new System.Drawing.Point(0, 168);
            this.lblQuality.Name = "lblQuality";
            this.lblQuality.Size = new System.Drawing.Size(82, 20);
            this.lblQuality.Text = "Quality:";
            this.lblQuality.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.numQuality.Location = new System.Drawing.Point(84, 168);
            this.numQuality.Maximum = 255;
            this.numQuality.Name = "numQuality";
            this.numQuality.Size = new System.Drawing.Size(72, 22);
            this.numQuality.TabIndex = 8;

            this.btnEvents.Location = new System.Drawing.Point(84, 198);
            this.btnEvents.Name = "btnEvents";
            this.btnEvents.Size = new System.Drawing.Size(153, 30);
            this.btnEvents.TabIndex = 9;
            this.btnEvents.Text = "Events...";
            this.btnEvents.Click += new System.EventHandler(this.btnEvents_Click);

            this.btnSave.Location = new System.Drawing.Point(171, 241);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(66, 50);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);

            this.btnDone.Location = new System.Drawing.Point(3, 241);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(66, 50);
            this.btnDone.TabIndex = 10;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnEvents);
            this.Controls.Add(this.numQuality);
            this.Controls.Add(this.lblQuality);
            this.Controls.Add(this.cmbCompression);
            this.Controls.Add(this.lblCompression);
            this.Controls.Add(this.cmbResolution);
            this.Controls.Add(this.lblResolution);
            this.Controls.Add(this.numYOffset);
            this.Controls.Add(this.numXOffset);
            this.Controls.Add(this.cmbOffset);
            this.Controls.Add(this.lblOffset);
            this.Controls.Add(this.numHeight);
            this.Controls.Add(this.numWidth);
            this.Controls.Add(this.cmbSize);
            this.Controls.Add(this.lblSize);
            this.Name = "SnapshotSettings";
            this.Text = "Snapshot Settings";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
