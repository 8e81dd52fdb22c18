using System.Text;

namespace IscpRsApp_Net
{
    /// <summary>
    /// Resolution Config contains the value and name for each resolution that can be used with
    /// the snapshot command.
    /// </summary>
    public struct ResolutionConfig
    {
        /// <summary>
        /// Each of these name/value structs pairs a display name with the enum value used by the
        /// snapshot command. ToString returns only the name, so a Windows Forms list control shows
        /// the name while each item still carries the value.
        /// </summary>
        private string m_ResolutionName;
        private Resolution m_ResolutionValue;

        /// <summary>
        /// Resolution name attribute. Contains the friendly name for the resolution
        /// value.
        /// </summary>
        public string ResolutionName
        {
            get { return m_ResolutionName; }
        }

        /// <summary>
        /// Resolution value attribute. Contains the actual value of the resolution.
        /// </summary>
        public Resolution ResolutionValue
        {
            get { return m_ResolutionValue; }
        }

        /// <summary>
        /// Resolution constructor
        /// </summary>
        /// <param name="name">Friendly name</param>
        /// <param name="value">Resolution value</param>
        public ResolutionConfig(string name, Resolution value)
        {
            m_ResolutionName = name;
            m_ResolutionValue = value;
        }

        /// <summary>
        /// ToString override to return the attributes value as a string.
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // A default-constructed instance has a null name, so this returns null. The same holds
            // for the other config structs in this file.
            return m_ResolutionName;
        }
    }

    /// <summary>
    /// Offset Config contains the value and name for each offset that can be used in the
    /// snapshot command.
    /// </summary>
    public struct OffsetConfig
    {
        private string m_OffsetName;
        private Offset m_OffsetValue;

        /// <summary>
        /// Offset name attribute. Contains a friendly name for the offset value.
        /// </summary>
        public string OffsetName
        {
            get { return m_OffsetName; }
        }

        /// <summary>
        /// Offset Value attribute. Contains the actual value of the offset.
        /// </summary>
        public Offset OffsetValue
        {
            get { return m_OffsetValue; }
        }

        /// <summary>
        /// Offset constructor.
        /// </summary>
        /// <param name="name">Friendly Name</param>
        /// <param name="value">Offset Value</param>
        public OffsetConfig(string name, Offset value)
        {
            m_OffsetName = name;
            m_OffsetValue = value;
        }

        /// <summary>
        /// ToString override to return the attributes value as a string.
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            return m_OffsetName;
        }
    }

    /// <summary>
    /// Events config contains the value and name for events.
    /// </summary>
    public struct EventsConfig
    {
        private string m_EventName;
        private SnapshotEventType m_EventValue;

        /// <summary>
        /// Event name attribute. Contains the friendly name for the event type.
        /// </summary>
        public string EventName
        {
            get { return m_EventName; }
        }

        /// <summary>
        /// Event type attribute. Contains the event type value.
        /// </summary>
        public SnapshotEventType EventValue
        {
            get { return m_EventValue; }
        }

        /// <summary>
        /// Event constrructor.
        /// </summary>
        /// <param name="name">Friendly name</param>
        /// <param name="value">Event Value</param>
        public EventsConfig(string name, SnapshotEventType value)
        {
            m_EventName = name;
            m_EventValue = value;
        }

        /// <summary>
        /// ToString override to return the attributes value as a string.
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            return m_EventName;
        }
    }

    /// <summary>
    /// Contains the value and name for each compression that can be used with the snapshot
    /// command.
    /// </summary>
    public struct CompressionConfig
    {
        private string m_CompressionName;
        private Compression m_CompressionValue;

        /// <summary>
        /// Compression name attribute. Contains a friendly name for the compression value.
        /// </summary>
        public string CompressionName
        {
            get { return m_CompressionName; }
        }

        /// <summary>
        /// Compression value attribute. Contains the actual value of the compression.
        /// </summary>
        public Compression CompressionValue
        {
            get { return m_CompressionValue; }
        }

        /// <summary>
        /// Compression constructor.
        /// </summary>
        /// <param name="name">Friendly name</param>
        /// <param name="value">Compression value</param>
        public CompressionConfig(string name, Compression value)
        {
            m_CompressionName = name;
            m_CompressionValue = value;
        }

        /// <summary>
        /// ToString override to return the attributes value as a string.
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            return m_CompressionName;
        }
    }

    /// <summary>
    /// Contains the valid image pixel combinations available in a 1300 engine.
    /// </summary>
    public struct SizeConfig
    {
        /// <summary>
        /// Unlike the other config structs, SizeConfig has setters. Because it is a value type,
        /// changing a copy taken from a list or array leaves the stored item unchanged.
        /// </summary>
        private string m_Name;
        private int m_Height;
        private int m_Width;
        private ImageSize m_ImageSize;

        /// <summary>
        /// Name attribute. Contains the friendly name of the image size.
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Height attribute. Contains the pixel height of the image size.
        /// </summary>
        public int Height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }

        /// <summary>
        /// Width attribute. Contains the pixel width of the image size.
        /// </summary>
        public int Width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }

        /// <summary>
        /// Image size attribute. Contains the ImageSize enum associated with the height and width
        /// set.
        /// </summary>
        public ImageSize ImageSize
        {
            get 
            {
                return m_ImageSize; 
            }
            set
            {
                m_ImageSize = value;
            }
        }

        /// <summary>
        /// Size constructor. Builds all the necessary attributes needed for an image size configuration.
        /// </summary>
        /// <param name="name">Friendly name</param>
        /// <param name="height">Height in pixels</param>
        /// <param name="width">Width in pixels</param>
        /// <param name="imgSize">Image size enumerated value.</param>
        public SizeConfig(string name, int height, int width, ImageSize imgSize)
        {
            // Height comes before width in the parameter list. Swapping them still compiles
            // because both are int.
            m_Name = name;
            m_Height = height;
            m_Width = width;
            m_ImageSize = imgSize;
        }

        /// <summary>
        /// ToString override to return the attribute value as a string.
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // The text lists height before width: name "Full", height 480 and width 640 gives
            // "Full (480 x 640)".
            StringBuilder buf = new StringBuilder(m_Name);
            buf.Append(" (");
            buf.Append(m_Height);
            buf.Append(" x ");
            buf.Append(m_Width);
            buf.Append(")");
            return buf.ToString();
        }
    }

    /// <summary>
    /// Supplies all the attributes used to control a snapshot capture.
    /// </summary>
    public struct SnapshotConfig
    {
        /// <summary>
        /// A default SnapshotConfig has a null path, zero sizes, offsets and quality, every flag
        /// false and each enum at its zero value. Being a struct, it is copied whole when passed or
        /// assigned, so a callee's changes do not reach the caller unless it is passed by ref.
        /// </summary>
        private string m_ImagePath;
        private int m_Width;
        private int m_Height;
        private int m_XOffset;
        private int m_YOffset;
        private int m_Quality;
        private bool m_Synchronous;
        private bool m_Notifications;
        private bool m_UnsuccessfulDecode;
        private ImageSize m_ImageSize;
        private Offset m_Offset;
        private Resolution m_Resolution;
        private Compression m_Compression;
        private SnapshotEventType m_EventType;

        /// <summary>
        /// Image path attribute. Contains the full path of where the image should be stored. Exclude
        /// the file extension from the path.
        /// </summary>
        public string ImagePath
        {
            get { return m_ImagePath; }
            set { m_ImagePath = value; }
        }

        /// <summary>
        /// Width attribute. Contains the requested pixel width of a certain pixel image size.
        /// </summary>
        public int Width
        {
            // Width and Height are stored separately from ImageSize, and nothing here keeps the
            // two consistent.
            get { return m_Width; }
            set { m_Width = value; }
        }

        /// <summary>
        /// Height attribute. Contains the requested pixel height of a certain pixel image size.
        /// </summary>
        public int Height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }

        /// <summary>
        /// XOffset attribute. Contains the requested x offset used in freeform snapshots.
        /// </summary>
        public int XOffset
        {
            // XOffset and YOffset are likewise independent of the Offset property, and neither is
            // checked against the image size.
            get { return m_XOffset; }
            set { m_XOffset = value; }
        }

        /// <summary>
        /// YOffset attribute. Contains the requested Y Offset used in freeform snapshots.
        /// </summary>
        public int YOffset
        {
            get { return m_YOffset; }
            set { m_YOffset = value; }
        }

        /// <summary>
        /// Quality attribute. Contains the requested image quality. Ranges from 100 - 1.
        /// </summary>
        public int Quality
        {
            // Nothing here enforces the 1 to 100 range. A default of 0, or a value such as 101, is
            // stored exactly as given.
            get { return m_Quality; }
            set { m_Quality = value; }
        }

        /// <summary>
        /// IsSync attribute. True if the application is requesting synchronous snapshot.
        /// False if requesting asynchronous snapshot.
        /// </summary>
        public bool IsSynchronous
        {
            get { return m_Synchronous; }
            set { m_Synchronous = value; }
        }

        /// <summary>
        /// Notification enabled attribute. True if the application is requesting notifications
        /// upon snapshotting false if not.
        /// </summary>
        public bool NotificationsEnabled
        {
            get { return m_Notifications; }
            set { m_Notifications = value; }
        }

        /// <summary>
        /// Unsuccessful notifications attribute. True if the application is requesting notification
        /// of UnsuccessfulDecode. False if not.
        /// </summary>
        public bool UnsuccessfulDecodeEnabled
        {
            get { return m_UnsuccessfulDecode; }
            set { m_UnsuccessfulDecode = value; }
        }

        /// <summary>
        /// Resolution attribute. Contains the selected image resolution for the image format.
        /// </summary>
        public Resolution Resolution
        {
            get { return m_Resolution; }
            set { m_Resolution = value; }
        }

        /// <summary>
        /// Compression attribute. Contains the selected image Compression for the image format.
        /// </summary>
        public Compression Compression
        {
            get { return m_Compression; }
            set { m_Compression = value; }
        }

        /// <summary>
        /// EventType attribute. Contains the selected event type for the snapshot return.
        /// </summary>
        public SnapshotEventType EventType
        {
            get { return m_EventType; }
            set { m_EventType = value; }
        }

        /// <summary>
        /// ImageSize attribute. Contains the selected copy size type for the snapshot image.
        /// </summary>
        public ImageSize ImageSize
        {
            get { return m_ImageSize; }
            set { m_ImageSize = value; }
        }

        /// <summary>
        /// Offset attribute. Contains the selected offset type for the snapshot image.
        /// </summary>
        public Offset Offset
        {
            get { return m_Offset; }
            set { m_Offset = value; }
        }
    }

}
