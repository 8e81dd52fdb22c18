using System;
using System.Runtime.InteropServices;

namespace IscpRsApp_Net
{ 
	/// <summary>
	/// Explicit values keep each member's number fixed even if members are reordered.
	/// </summary>
	public enum CommandType
	{ 
		ControlCommand    = 0,  //Performs a control action, can not set or read anything
		SetupWriteCommand = 1,  //Sets configurable items, may have limited read capability after a write
		SetupReadCommand  = 2   //Read only access, can not change anything
	}

	/// <summary>
	/// Return codes of the driver's entry points.
	/// </summary>
	public enum Error
	{
		Success = 0
	}

	/// <summary>
	/// Return codes of the driver's barcode data calls.
	/// </summary>
	public enum ReturnValues
	{
		IS_OK = 0
	}

	public enum Compression
	{
		None = 0, //No compression
		JPEG = 1  //DCT-based JPEG	
	}

	public enum SnapshotEventType
	{
		None                               = 0x0,
		SuccessfulDecode                   = 0x1,
		TriggerPressed                     = 0x2,
		TriggerReleased                    = 0x3,
		TriggerReleasedAndSuccessfulDecode = 0x4

	}

	public enum Offset
	{
		Centered  = 0, //Crop from center of image
		UpperLeft = 1, //Crop from upper-left corner
		Custom    = 2 //Crop from custom (x,y) pixel coordinate
	}

	public enum Resolution
	{
		/// <summary>
		/// Each step halves both sides, so Eighth of a 1280 x 1024 image is 160 x 128.
		/// </summary>
		Full    = 0, // 1/1 resolution
		Half    = 1, // 1/2 resolution
		Quarter = 2, // 1/4 resolution
		Eighth  = 3  // 1/8 resolution
	}

	public enum ImageSize
	{
		FullImage = 0, // 1280 x 1024
		VGA       = 1, //  640 x  480
		HalfVGA   = 2, // 320  x  240
		QVGA      = 3, // 160  x  120
		Thumbnail = 4, //   40 x   30
		/// <summary>
		/// With Custom, Width and Height in ImageHeader set the size.
		/// </summary>
		Custom    = 5 //  User-defined size
	}

	/// <summary>
	/// Sequential layout keeps field order for marshaling; fields total 2+2+8 = 12 bytes with no
	/// padding.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ImageHeader
	{
		public ushort Width;          //Custom image width
		public ushort Height;         //Custom image height

		//Available image formats
		public Byte   RawDataFormat;
		public Byte   Polarity;     //0 = Normal, 1 = Inverted image (light mode)
		public Byte   Compression;  //0 = No compression, 1 = JPEG (varies with RawDataFormat)
		public Byte   Reserved1;
		public Byte   Reserved2;
		public Byte   Reserved3;
		public Byte   Reserved4;
		public Byte   Reserved5;
	}

	/// <summary>
	/// Fields total 2+2+4+1+1+2 = 12 bytes; ImageDataSize falls at offset 4, already aligned, so no
	/// padding is added.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ImageDataHeader
	{
		public UInt16 ImageHeaderSize;    //Set to 0 if ImageHeader isn't requested
		public UInt16 AdditionalDataSize; //Size of additional DataBlock returned
		public UInt32 ImageDataSize;      //Size of Image data or size of ImageHeader + Image data
		public Byte   ImageDataType;      //Image decode type
		public Byte   DecodeStatus;
		public UInt16 FrameID;            //Current Image FrameID
	}

	public enum ListBoxAction
	{
		Add    = 0,
		Update = 1,
		Delete = 2
	}
}
