/*
 * Holds fixed command byte sequences for forty decoders, three public static arrays per decoder,
 * for callers to pass to the engine. Each Read array is two ASCII bytes. The matching Enable and
 * Disable arrays repeat those two bytes and add one flag byte: 0x01 to enable, 0x00 to disable.
 * The class only supplies bytes and sends or checks nothing. Every caller that reads a field gets
 * the same array instance.
 */
namespace IscpRsApp_Net
{
    /// <summary>
    /// RawCommands class for all raw command byte arrays for all supported decoders
    /// 
    /// NOTE: Use the full command set only if your engine supports all decoders/decoder features.
    ///       Full command set only works on 1880 engine and should result in an error for the other engines.
    /// 
    ///       Use the decoder specific command only if your engine supports only that particular decoder
    ///       or you only want to enable/disable that particular decode on your engine. This command set
    ///       should result in an error if the particular decoder is not supported by 
    ///       your engine.	
    /// </summary>
    public static class RawCommands
    {
        // Australian Post		
        public static readonly byte[] ReadAustralianPost = {(byte)'4', (byte)'@' };
        /// <summary>
        /// Three bytes: the two Read bytes followed by 0x01. Since '4' is 0x34 and '@' is 0x40,
        /// this array is 0x34 0x40 0x01. Every Enable field in this class has the same layout, with
        /// 0x01 at index 2.
        /// </summary>
        public static readonly byte[] EnableAustralianPost = { (byte)'4', (byte)'@', 0x01 };
        /// <summary>
        /// Identical to the enable form except at index 2, which holds 0x00. Every Enable/Disable
        /// pair here differs only in that last byte.
        /// </summary>
        public static readonly byte[] DisableAustralianPost = { (byte)'4', (byte)'@', 0x00 };
        // Aztec
        public static readonly byte[] ReadAztec = {(byte)'S', (byte)'@'};
        /// <summary>
        /// Static readonly fixes the field reference but not the array contents. Writing into this
        /// array would change the command for every later user, so treat these arrays as read-only
        /// or copy them before editing.
        /// </summary>
        public static readonly byte[] EnableAztec = {(byte)'S', (byte)'@', 0x01};
        public static readonly byte[] DisableAztec = {(byte)'S', (byte)'@', 0x00};
        // BPO
        public static readonly byte[] ReadBPO = {(byte)'2', (byte)'@'};
        /// <summary>
        /// The first byte can be a digit character as well as a letter. Digits '0' through '7' and
        /// '9' all appear in this class, each paired with '@'.
        /// </summary>
        public static readonly byte[] EnableBPO = {(byte)'2', (byte)'@', 0x01};
        public static readonly byte[] DisableBPO = {(byte)'2', (byte)'@', 0x00};
        // Canada Post
        public static readonly byte[] ReadCanadaPost = {(byte)'3', (byte)'@'};
        /// <summary>
        /// Anything that maps received or stored bytes back to a decoder must compare both leading
        /// bytes, because a first byte alone does not always identify one entry.
        /// </summary>
        public static readonly byte[] EnableCanadaPost = {(byte)'3', (byte)'@', 0x01};
        public static readonly byte[] DisableCanadaPost = {(byte)'3', (byte)'@', 0x00};
        // Codabar
        public static readonly byte[] ReadCodabar = {(byte)'@', (byte)'@'};
        /// <summary>
        /// Both leading bytes are '@' here, so this array is 0x40 0x40 0x01. '@' as a first byte is
        /// used only by this entry.
        /// </summary>
        public static readonly byte[] EnableCodabar = {(byte)'@', (byte)'@', 0x01};
        public static readonly byte[] DisableCodabar = {(byte)'@', (byte)'@', 0x00};
        //Codablock A
        public static readonly byte[] ReadCodablock_A = {(byte)'M', (byte)'@'};
        /// <summary>
        /// Shares the first byte 'M' with Codablock F below, which uses 'A' as its second byte.
        /// Only the second byte tells these two commands apart.
        /// </summary>
        public static readonly byte[] EnableCodablock_A = {(byte)'M', (byte)'@', 0x01};
        public static readonly byte[] DisableCodablock_A = {(byte)'M', (byte)'@', 0x00};
        
        //Codablock F
        public static readonly byte[] ReadCodablock_F = {(byte)'M', (byte)'A'};
        /// <summary>
        /// 'M' followed by 'A' (0x41), so the enable form is 0x4D 0x41 0x01.
        /// </summary>
        public static readonly byte[] EnableCodablock_F = {(byte)'M', (byte)'A', 0x01};
        public static readonly byte[] DisableCodablock_F = {(byte)'M', (byte)'A', 0x00};
        //Code11
        public static readonly byte[] ReadCode11 = {(byte)'J', (byte)'@'};
        public static readonly byte[] EnableCode11 = {(byte)'J', (byte)'@', 0x01};
        public static readonly byte[] DisableCode11 = {(byte)'J', (byte)'@', 0x00};
        //Code128
        public static readonly byte[] ReadCode128 = {(byte)'C', (byte)'@'};
        /// <summary>
        /// 'C' begins three entries in this class: Code128 with '@', ISBT 128 with 'A' and GS1-128
        /// with 'B'. Changing one second byte could make it collide with a sibling.
        /// </summary>
        public static readonly byte[] EnableCode128 = {(byte)'C', (byte)'@', 0x01};
        public static readonly byte[] DisableCode128 = {(byte)'C', (byte)'@', 0x00};
        //Code39
        public static readonly byte[] ReadCode39 = {(byte)'B', (byte)'@'};
        public static readonly byte[] EnableCode39 = {(byte)'B', (byte)'@', 0x01};
        public static readonly byte[] DisableCode39 = {(byte)'B', (byte)'@', 0x00};
        //Code93
        public static readonly byte[] ReadCode93 = {(byte)'A', (byte)'@'};
        public static readonly byte[] EnableCode93 = {(byte)'A', (byte)'@', 0x01};
        public static readonly byte[] DisableCode93 = {(byte)'A', (byte)'@', 0x00};
        //DataMatrix
        public static readonly byte[] ReadDataMatrix = {(byte)'T', (byte)'@'};
        public static readonly byte[] EnableDataMatrix = {(byte)'T', (byte)'@', 0x01};
        public static readonly byte[] DisableDataMatrix = {(byte)'T', (byte)'@', 0x00};
        //Dutch Post
        public static readonly byte[] ReadDutchPost = {(byte)'6', (byte)'@'};
        public static readonly byte[] EnableDutchPost = {(byte)'6', (byte)'@', 0x01};
        public static readonly byte[] DisableDutchPost = {(byte)'6', (byte)'@', 0x00};
        //EAN8
        public static readonly byte[] ReadEAN8 = {(byte)'K', (byte)'B'};
        /// <summary>
        /// 'K' begins four entries: UPCA '@', UPCE 'A', EAN8 'B' and EAN13 'C'. EAN8 sits here in
        /// alphabetical order rather than under the UPCEAN heading with the other three.
        /// </summary>
        public static readonly byte[] EnableEAN8 = {(byte)'K', (byte)'B', 0x01};
        public static readonly byte[] DisableEAN8 = {(byte)'K', (byte)'B', 0x00};
        // GS1 composite AB
        public static readonly byte[] ReadGS1Composite_AB = {(byte)'V', (byte)'@'};
        /// <summary>
        /// GS1 composite AB and C share 'V' and differ only in the second byte, '@' versus 'A'.
        /// </summary>
        public static readonly byte[] EnableGS1Composite_AB = {(byte)'V', (byte)'@', 0x01};
        public static readonly byte[] DisableGS1Composite_AB = {(byte)'V', (byte)'@', 0x00};
        //GS1 composite C
        public static readonly byte[] ReadGS1Composite_C = {(byte)'V', (byte)'A'};
        public static readonly byte[] EnableGS1Composite_C = {(byte)'V', (byte)'A', 0x01};
        public static readonly byte[] DisableGS1Composite_C = {(byte)'V', (byte)'A', 0x00};
        //GS1 databar expanded
        public static readonly byte[] ReadDatabarExpanded = {(byte)'O', (byte)'B'};
        /// <summary>
        /// The three databar entries share 'O': expanded uses 'B', limited uses 'A' and
        /// omni-directional uses '@'.
        /// </summary>
        public static readonly byte[] EnableDatabarExpanded = {(byte)'O', (byte)'B', 0x01};
        public static readonly byte[] DisableDatabarExpanded = {(byte)'O', (byte)'B', 0x00};
        //GS1 databar limited
        public static readonly byte[] ReadDatabarLimited = {(byte)'O', (byte)'A'};
        public static readonly byte[] EnableDatabarLimited = {(byte)'O', (byte)'A', 0x01};
        public static readonly byte[] DisableDatabarLimited = {(byte)'O', (byte)'A', 0x00};
        //GS1 databar omni-directional
        public static readonly byte[] ReadDatabarOmniDirectional = {(byte)'O', (byte)'@'};
        public static readonly byte[] EnableDatabarOmniDirectional = {(byte)'O', (byte)'@', 0x01};
        public static readonly byte[] DisableDatabarOmniDirectional = {(byte)'O', (byte)'@', 0x00};
        // GS1-128
        public static readonly byte[] ReadGS1_128 = {(byte)'C', (byte)'B'};
        /// <summary>
        /// 'C' with 'B' gives 0x43 0x42 0x01 for enable. This differs from Code128 only at index 1.
        /// </summary>
        public static readonly byte[] EnableGS1_128 = {(byte)'C', (byte)'B', 0x01};
        public static readonly byte[] DisableGS1_128 = {(byte)'C', (byte)'B', 0x00};
        // Infomail
        public static readonly byte[] ReadInfomail = {(byte)'9', (byte)'@'};
        public static readonly byte[] EnableInfomail = {(byte)'9', (byte)'@', 0x01};
        public static readonly byte[] DisableInfomail = {(byte)'9', (byte)'@', 0x00};
        // Interleaved 2-of-5
        public static readonly byte[] ReadInterleaved2of5 = {(byte)'D', (byte)'@'};
        public static readonly byte[] EnableInterleaved2of5 = {(byte)'D', (byte)'@', 0x01};
        public static readonly byte[] DisableInterleaved2of5 = {(byte)'D', (byte)'@', 0x00};
        // ISBT 128
        public static readonly byte[] ReadISBT128 = {(byte)'C', (byte)'A'};
        /// <summary>
        /// ISBT 128 takes the 'A' slot of the 'C' group, between Code128 ('@') and GS1-128 ('B').
        /// </summary>
        public static readonly byte[] EnableISBT128 = {(byte)'C', (byte)'A', 0x01};
        public static readonly byte[] DisableISBT128 = {(byte)'C', (byte)'A', 0x00};
        //Japan Post
        public static readonly byte[] ReadJapanPost = {(byte)'5', (byte)'@'};
        public static readonly byte[] EnableJapanPost = {(byte)'5', (byte)'@', 0x01};
        public static readonly byte[] DisableJapanPost = {(byte)'5', (byte)'@', 0x00};
        // Matrix 2 of 5
        public static readonly byte[] ReadMatrix2of5 = {(byte)'E', (byte)'@'};
        public static readonly byte[] EnableMatrix2of5 = {(byte)'E', (byte)'@', 0x01};
        public static readonly byte[] DisableMatrix2of5 = {(byte)'E', (byte)'@', 0x00};
        // Maxicode
        public static readonly byte[] ReadMaxicode = {(byte)'R', (byte)'@'};
        public static readonly byte[] EnableMaxicode = {(byte)'R', (byte)'@', 0x01};
        public static readonly byte[] DisableMaxicode = {(byte)'R', (byte)'@', 0x00};
        // MicroPDF417
        public static readonly byte[] ReadMicroPDF417 = {(byte)'L', (byte)'B'};
        /// <summary>
        /// MicroPDF417 and PDF417 share 'L', with second bytes 'B' and '@'. No 'L' followed by 'A'
        /// entry exists in this class.
        /// </summary>
        public static readonly byte[] EnableMicroPDF417 = {(byte)'L', (byte)'B', 0x01};
        public static readonly byte[] DisableMicroPDF417 = {(byte)'L', (byte)'B', 0x00};
        //MSI
        public static readonly byte[] ReadMSICode = {(byte)'F', (byte)'@'};
        public static readonly byte[] EnableMSICode = {(byte)'F', (byte)'@', 0x01};
        public static readonly byte[] DisableMSICode = {(byte)'F', (byte)'@', 0x00};
	    // PDF417
        public static readonly byte[] ReadPDF417 = {(byte)'L', (byte)'@'};
        public static readonly byte[] EnablePDF417 = {(byte)'L', (byte)'@', 0x01};
        public static readonly byte[] DisablePDF417 = {(byte)'L', (byte)'@', 0x00};
        // Planet
        public static readonly byte[] ReadPlanet = {(byte)'1', (byte)'@'};
        public static readonly byte[] EnablePlanet = {(byte)'1', (byte)'@', 0x01};
        /// <summary>
        /// The second byte is always one of '@', 'A', 'B' or 'C' in this class, and every first
        /// byte used here has an entry with '@' as its second byte.
        /// </summary>
        public static readonly byte[] DisablePlanet = {(byte)'1', (byte)'@', 0x00};
        // Plessey
        public static readonly byte[] ReadPlesseyCode = {(byte)'G', (byte)'@'};
        public static readonly byte[] EnablePlesseyCode = {(byte)'G', (byte)'@', 0x01};
        public static readonly byte[] DisablePlesseyCode = {(byte)'G', (byte)'@', 0x00};
        // Postnet
        public static readonly byte[] ReadPostnet = {(byte)'0', (byte)'@'};
        public static readonly byte[] EnablePostnet = {(byte)'0', (byte)'@', 0x01};
        public static readonly byte[] DisablePostnet = {(byte)'0', (byte)'@', 0x00};
        // QRCode
        public static readonly byte[] ReadQRCode = {(byte)'U', (byte)'@'};
        /// <summary>
        /// No two Read pairs in this class are equal. When adding a decoder, check its two leading
        /// bytes against all forty existing pairs.
        /// </summary>
        public static readonly byte[] EnableQRCode = {(byte)'U', (byte)'@', 0x01};
        public static readonly byte[] DisableQRCode = {(byte)'U', (byte)'@', 0x00};
        // Standard 2-of-5
        public static readonly byte[] ReadStandard2of5 = {(byte)'H', (byte)'@'};
        public static readonly byte[] EnableStandard2of5 = {(byte)'H', (byte)'@', 0x01};
        public static readonly byte[] DisableStandard2of5 = {(byte)'H', (byte)'@', 0x00};
        // Sweden Post
        public static readonly byte[] ReadSwedenPost = {(byte)'7', (byte)'@'};
        public static readonly byte[] EnableSwedenPost = {(byte)'7', (byte)'@', 0x01};
        public static readonly byte[] DisableSwedenPost = {(byte)'7', (byte)'@', 0x00};
        // Telepen
        public static readonly byte[] ReadTelepen = {(byte)'I', (byte)'@'};
        public static readonly byte[] EnableTelepen = {(byte)'I', (byte)'@', 0x01};
        public static readonly byte[] DisableTelepen = {(byte)'I', (byte)'@', 0x00};
        // TLC 39
        public static readonly byte[] ReadTLC39 = {(byte)'N', (byte)'@'};
        public static readonly byte[] EnableTLC39 = {(byte)'N', (byte)'@', 0x01};
        public static readonly byte[] DisableTLC39 = {(byte)'N', (byte)'@', 0x00};
        //UPCEAN

        //EAN13
        public static readonly byte[] ReadEAN13 = {(byte)'K', (byte)'C'};
        /// <summary>
        /// EAN13 takes 'C' in the 'K' group, giving 0x4B 0x43 0x01 for enable.
        /// </summary>
        public static readonly byte[] EnableEAN13 = {(byte)'K', (byte)'C', 0x01};
        public static readonly byte[] DisableEAN13 = {(byte)'K', (byte)'C', 0x00};
        //UPCA
        public static readonly byte[] ReadUPCA = {(byte)'K', (byte)'@'};
        public static readonly byte[] EnableUPCA = {(byte)'K', (byte)'@', 0x01};
        /// <summary>
        /// UPCA uses '@' in the 'K' group, matching the '@' second byte most other decoders here
        /// use.
        /// </summary>
        public static readonly byte[] DisableUPCA = {(byte)'K', (byte)'@', 0x00};
        //UPCE
        public static readonly byte[] ReadUPCE = {(byte)'K', (byte)'A'};
        public static readonly byte[] EnableUPCE = {(byte)'K', (byte)'A', 0x01};
        /// <summary>
        /// Last field of the class. UPCE uses 'A' in the 'K' group, so this disable array is 0x4B
        /// 0x41 0x00.
        /// </summary>
        public static readonly byte[] DisableUPCE = {(byte)'K', (byte)'A', 0x00};
    }
}
