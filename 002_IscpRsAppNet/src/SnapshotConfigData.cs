/*
 * Keeps a scanner's snapshot settings in Current and lists of selectable option entries. The
 * constructor can fill those lists and load fixed starting values into Current.
 * GetCurrentSnapShotConfiguration instead fills Current from the device. It sends a series of
 * setup-read commands through the IscpLogic singleton, reusing one 2-byte command buffer and one
 * 100-byte reply buffer, and decodes the bytes from index 2 of each reply. ImageSize and Offset
 * are not read directly: they are worked out from the width, height and offsets read just before
 * them.
 */
using System;

namespace IscpRsApp_Net
{
    public class SnapshotConfigData
    {
        #region members

        /// <summary>
        /// Written field by field by both the reading method and ReadInitialConfiguration; the
        /// property hands out whatever m_Current holds.
        /// </summary>
        private SnapshotConfig m_Current;
        public SnapshotConfig Current
        {
            get { return m_Current; }
            set { m_Current = value; }
        }

        private SnapshotConfig m_Default;
        public SnapshotConfig Default
        {
            get { return m_Default; }
            set { m_Default = value; }
        }

        /// <summary>
        /// These lists stay null until ReadInitialConfiguration runs (constructor argument true) or
        /// a caller assigns them through the setters.
        /// </summary>
        private System.Collections.ArrayList m_Sizes = null;
        private System.Collections.ArrayList m_Offsets = null;
        private System.Collections.ArrayList m_Resolutions = null;
        private System.Collections.ArrayList m_Compressions = null;
        private System.Collections.ArrayList m_Events = null;

        public System.Collections.ArrayList Offsets
        {
            get { return m_Offsets; }
            set { m_Offsets = value; }
        }

        public System.Collections.ArrayList Sizes
        {
            get { return m_Sizes; }
            set { m_Sizes = value; }
        }

        public System.Collections.ArrayList Resolutions
        {
            get { return m_Resolutions; }
            set { m_Resolutions = value; }
        }

        public System.Collections.ArrayList Compressions
        {
            get { return m_Compressions; }
            set { m_Compressions = value; }
        }

        public System.Collections.ArrayList Events
        {
            get { return m_Events; }
            set { m_Events = value; }
        }

        #endregion

        #region constructors

        /// <summary>
        /// With false, the option lists stay null and Current is left untouched until
        /// GetCurrentSnapShotConfiguration or a caller fills it.
        /// </summary>
        public SnapshotConfigData(bool bReadInitialConfig)
        {
            if (bReadInitialConfig)
            {
                ReadInitialConfiguration();
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Obtains the current snapshot configuration from the scanner.
        /// </summary>
        public void GetCurrentSnapShotConfiguration()
        {
            // Only cmdBuff[1] changes between reads, apart from the last read, which also changes
            // cmdBuff[0]. dataBuff is overwritten by each SendCommand, so every value is taken out
            // of it before the next command is sent.
            byte[] cmdBuff = new byte[2];
            byte[] dataBuff = new byte[100];
            uint dataLen = 100;
            cmdBuff[0] = 0x6a;
            cmdBuff[1] = 0xB0;

            IscpLogic.GetInstance().SendCommand(cmdBuff, CommandType.SetupReadCommand, ref dataBuff, ref dataLen);

            // The event code is two reply bytes, index 2 as the high byte and index 3 as the low
            // one; bytes 0x00 0x06 give 6.
            short eventCode = dataBuff[2];
            eventCode <<= 8;
            eventCode += dataBuff[3];

            // Only the codes 0, 1, 2, 4 and 6 have a named event; any other value, including one
            // that wraps negative in the short, falls back to None.
            switch (eventCode)
            {
                case 0:
                    m_Current.EventType = SnapshotEventType.None;
                    break;
                case 1:
                    m_Current.EventType = SnapshotEventType.TriggerPressed;
                    break;
                case 2:
                    m_Current.EventType = SnapshotEventType.TriggerReleased;
                    break;
                case 4:
                    m_Current.EventType = SnapshotEventType.SuccessfulDecode;
                    break;
                case 6:
                    m_Current.EventType = SnapshotEventType.TriggerReleasedAndSuccessfulDecode;
                    break;
                default:
                    m_Current.EventType = SnapshotEventType.None;
                    break;
            }

            cmdBuff[1] = 0x52;

            IscpLogic.GetInstance().SendCommand(cmdBuff, CommandType.SetupReadCommand, ref dataBuff, ref dataLen);


            // Compression is JPEG only when the byte equals the JPEG enum value; any other byte is
            // treated as None.
            if (dataBuff[2] == (byte)Compression.JPEG)
            {
                m_Current.Compression = Compression.JPEG;
            }
            else
            {
                m_Current.Compression = Compression.None;
            }

            cmdBuff[1] = 0x53;

            IscpLogic.GetInstance().SendCommand(cmdBuff, CommandType.SetupReadCommand, ref dataBuff, ref dataLen);

            // Quality is taken as the single raw byte at index 2, with no range check here.
            m_Current.Quality = dataBuff[2];

            cmdBuff[1] = 0x54;

            IscpLogic.GetInstance().SendCommand(cmdBuff, CommandType.SetupReadCommand, ref dataBuff, ref dataLen);

            // The reply uses 0, 1, 3 and 7 for full, half, quarter and eighth; unknown bytes
            // default to Full.
            switch (dataBuff[2])
            {
                case 0:
                    m_Current.Resolution = Resolution.Full;
                    break;
                case 1:
                    m_Current.Resolution = Resolution.Half;
                    break;
                case 3:
                    m_Current.Resolution = Resolution.Quarter;
                    break;
                case 7:
                    m_Current.Resolution = Resolution.Eighth;
                    break;
                default:
                    m_Current.Resolution = Resolution.Full;
                    break;
            }

            cmdBuff[1] = 0x58;
            IscpLogic.GetInstance().SendCommand(cmdBuff, CommandType.SetupReadCommand, ref dataBuff, ref dataLen);

            // Any nonzero byte counts as enabled, for this flag and for the synchronous and
            // unsuccessful-decode flags below.
            if (dataBuff[2] == 0)
            {
                m_Current.NotificationsEnabled = false;
            }
            else
            {
                m_Current.NotificationsEnabled = true;
            }

            cmdBuff[1] = 0x71;
            IscpLogic.GetInstance().SendCommand(cmdBuff, CommandType.SetupReadCommand, ref dataBuff, ref dataLen);

            if (dataBuff[2] == 0)
            {
                m_Current.IsSynchronous = false;
            }
            else
            {
                m_Current.IsSynchronous = true;
            }

            cmdBuff[1] = 0x90;
            IscpLogic.GetInstance().SendCommand(cmdBuff, CommandType.SetupReadCommand, ref dataBuff, ref dataLen);

            // Offsets and sizes are 16-bit values built the same way as the event code: bytes 0x01
            // 0x40 give 256 + 64 = 320.
            int xOffset = dataBuff[2];
            xOffset <<= 8;
            xOffset += dataBuff[3];

            m_Current.XOffset = xOffset;

            cmdBuff[1] = 0x91;
            IscpLogic.GetInstance().SendCommand(cmdBuff, CommandType.SetupReadCommand, ref dataBuff, ref dataLen);

            int yOffset = dataBuff[2];
            yOffset <<= 8;
            yOffset += dataBuff[3];

            m_Current.YOffset = yOffset;

            cmdBuff[1] = 0x92;
            IscpLogic.GetInstance().SendCommand(cmdBuff, CommandType.SetupReadCommand, ref dataBuff, ref dataLen);

            int width = dataBuff[2];
            width <<= 8;
            width += dataBuff[3];

            m_Current.Width = width;

            cmdBuff[1] = 0x93;
            IscpLogic.GetInstance().SendCommand(cmdBuff, CommandType.SetupReadCommand, ref dataBuff, ref dataLen);

            int height = dataBuff[2];
            height <<= 8;
            height += dataBuff[3];

            m_Current.Height = height;

            // Checked in this order, so exact full-image dimensions win over the VGA fractions.
            // The fractions use integer division of the VGA constants, so width and height must
            // both match the truncated quotient. Any other pair is reported as Custom.
            if (width == IscpLogic.IMAGE_WIDTH && height == IscpLogic.IMAGE_HEIGHT)
            {
                m_Current.ImageSize = ImageSize.FullImage;
            }
            else if (width == IscpLogic.VGA_IMAGE_WIDTH && height == IscpLogic.VGA_IMAGE_HEIGHT)
            {
                m_Current.ImageSize = ImageSize.VGA;
            }
            else if (width == IscpLogic.VGA_IMAGE_WIDTH / 2 && height == IscpLogic.VGA_IMAGE_HEIGHT / 2)
            {
                m_Current.ImageSize = ImageSize.HalfVGA;
            }
            else if (width == IscpLogic.VGA_IMAGE_WIDTH / 4 && height == IscpLogic.VGA_IMAGE_HEIGHT / 4)
            {
                m_Current.ImageSize = ImageSize.QVGA;
            }
            else if (width == IscpLogic.VGA_IMAGE_WIDTH / 8 && height == IscpLogic.VGA_IMAGE_HEIGHT / 8)
            {
                m_Current.ImageSize = ImageSize.Thumbnail;
            }
            else
            {
                m_Current.ImageSize = ImageSize.Custom;
            }

            // This is the offset that would center a width×height window in the full image.
            // Integer division truncates an odd remainder, and the result is negative if the
            // window is larger than the full image.
            int centerXOffset = ((int)IscpLogic.IMAGE_WIDTH - width) / 2;
            int centerYOffset = ((int)IscpLogic.IMAGE_HEIGHT - height) / 2;

            // Centered is tested before UpperLeft. A full-size window therefore has a center
            // offset of 0,0 and is reported as Centered, not UpperLeft.
            if (xOffset == centerXOffset && yOffset == centerYOffset)
            {
                m_Current.Offset = Offset.Centered;
            }
            else if (xOffset == 0 && yOffset == 0)
            {
                m_Current.Offset = Offset.UpperLeft;
            }
            else
            {
                m_Current.Offset = Offset.Custom;
            }

            // The unsuccessful-decode flag is read with a different first command byte, so
            // cmdBuff[0] is replaced as well as cmdBuff[1]. Any later reuse of cmdBuff would carry
            // this first byte.
            cmdBuff[1] = 0x46;
            cmdBuff[0] = 0x73;
            IscpLogic.GetInstance().SendCommand(cmdBuff, CommandType.SetupReadCommand, ref dataBuff, ref dataLen);

            if (dataBuff[2] == 0)
            {
                m_Current.UnsuccessfulDecodeEnabled = false;
            }
            else
            {
                m_Current.UnsuccessfulDecodeEnabled = true;
            }
        }

        /// <summary>
        /// Reads the initial configuration from the current releases defaults that are hard coded
        /// and placed in this method.
        /// </summary>
        private void ReadInitialConfiguration()
        {
            // The option lists are rebuilt from scratch here, so calling this again replaces the
            // existing lists rather than appending to them.
            ReadSizeValues();
            ReadCompressionValues();
            ReadEventsValues();
            ReadResolutionValues();
            ReadOffsetValues();

            // These starting values go into Current only; Default is not assigned by this method.
            // Width and height are the VGA constants, so ImageSize.VGA agrees with them.
            m_Current.Compression = Compression.JPEG;
            m_Current.EventType = SnapshotEventType.TriggerReleasedAndSuccessfulDecode;
            m_Current.Height = (int)IscpLogic.VGA_IMAGE_HEIGHT;
            // Backslash-escaped device path used as the starting folder for saved images.
            m_Current.ImagePath = "\\My Documents";
            m_Current.IsSynchronous = true;
            m_Current.NotificationsEnabled = true;
            // Quality starts at 1, the same raw byte form that GetCurrentSnapShotConfiguration
            // stores.
            m_Current.Quality = 1;
            m_Current.Resolution = Resolution.Full;
            m_Current.ImageSize = ImageSize.VGA;
            m_Current.UnsuccessfulDecodeEnabled = true;
            m_Current.Width = (int)IscpLogic.VGA_IMAGE_WIDTH;
            m_Current.XOffset = 0;
            m_Current.YOffset = 0;
            m_Current.Offset = Offset.Centered;

        }

        /// <summary>
        /// Maintain in the list all compression types supported by this release.
        /// </summary>
        private void ReadCompressionValues()
        {
            // Each entry pairs a display label with its enum value; list order is the order the
            // entries were added.
            m_Compressions = new System.Collections.ArrayList();
            m_Compressions.Add(new CompressionConfig("None", Compression.None));
            m_Compressions.Add(new CompressionConfig("JPEG", Compression.JPEG));
        }

        /// <summary>
        /// Maintain in the list all snapshot event types supported by this release.
        /// </summary>
        private void ReadEventsValues()
        {
            // Holds the five event types that GetCurrentSnapShotConfiguration can decode, though
            // not in the numeric order of their device codes.
            m_Events = new System.Collections.ArrayList();
            m_Events.Add(new EventsConfig("None", SnapshotEventType.None));
            m_Events.Add(new EventsConfig("Successful Decode", SnapshotEventType.SuccessfulDecode));
            m_Events.Add(new EventsConfig("Trigger Pressed", SnapshotEventType.TriggerPressed));
            m_Events.Add(new EventsConfig("Trigger Released", SnapshotEventType.TriggerReleased));
            m_Events.Add(new EventsConfig("Trigger Released + Successful Decode", SnapshotEventType.TriggerReleasedAndSuccessfulDecode));
        }

        /// <summary>
        /// Maintain in the list all resolution types supported by this release.
        /// </summary>
        private void ReadResolutionValues()
        {
            // Four entries matching the four resolutions the reading method maps from reply bytes
            // 0, 1, 3 and 7.
            m_Resolutions = new System.Collections.ArrayList();
            m_Resolutions.Add(new ResolutionConfig("Full Resolution", Resolution.Full));
            m_Resolutions.Add(new ResolutionConfig("Half Resolution", Resolution.Half));
            m_Resolutions.Add(new ResolutionConfig("Quarter Resolution", Resolution.Quarter));
            m_Resolutions.Add(new ResolutionConfig("Eighth Resolution", Resolution.Eighth));
        }

        /// <summary>
        /// Maintain in the list all offsets supported by this release.
        /// </summary>
        private void ReadOffsetValues()
        {
            // Custom is listed so that an Offset.Custom result from the reading method has a
            // matching entry.
            m_Offsets = new System.Collections.ArrayList();
            m_Offsets.Add(new OffsetConfig("Centered", Offset.Centered));
            m_Offsets.Add(new OffsetConfig("Upper Left", Offset.UpperLeft));
            m_Offsets.Add(new OffsetConfig("Custom", Offset.Custom));
        }

        /// <summary>
        /// Maintain in the list all sizes supported by this release.
        /// </summary>
        private void ReadSizeValues()
        {
            // SizeConfig takes height before width, unlike the width-then-height checks in
            // GetCurrentSnapShotConfiguration. The VGA fractions use the same integer division as
            // those checks, so a size read from the device matches these entries. Custom carries 0
            // by 0 because its real dimensions come from Width and Height.
            m_Sizes = new System.Collections.ArrayList();
            m_Sizes.Add(new SizeConfig("Full Image", (int)IscpLogic.IMAGE_HEIGHT, (int)IscpLogic.IMAGE_WIDTH, ImageSize.FullImage));
            m_Sizes.Add(new SizeConfig("VGA", (int)IscpLogic.VGA_IMAGE_HEIGHT, (int)IscpLogic.VGA_IMAGE_WIDTH, ImageSize.VGA));
            m_Sizes.Add(new SizeConfig("Half-VGA", (int)IscpLogic.VGA_IMAGE_HEIGHT / 2, (int)IscpLogic.VGA_IMAGE_WIDTH / 2, ImageSize.HalfVGA));
            m_Sizes.Add(new SizeConfig("QVGA", (int)IscpLogic.VGA_IMAGE_HEIGHT / 4, (int)IscpLogic.VGA_IMAGE_WIDTH / 4, ImageSize.QVGA));
            m_Sizes.Add(new SizeConfig("Thumbnail", (int)IscpLogic.VGA_IMAGE_HEIGHT / 8, (int)IscpLogic.VGA_IMAGE_WIDTH / 8, ImageSize.Thumbnail));
            m_Sizes.Add(new SizeConfig("Custom", 0, 0, ImageSize.Custom));
        }      

        #endregion
    }
}
