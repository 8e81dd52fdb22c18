/*
 * Keeps one on/off flag per barcode symbology group and moves those flags between this object and
 * the scanner through the IscpLogic singleton. ReadSymbologyEnableStates fills every field by
 * sending one read command per flag. UpdateSymbologyEnableStates writes each flag back as an
 * explicit enable or disable setup command. Several flags stand for more than one device
 * symbology: the read samples a single member of the group, while the write sets every member of
 * it the same way. Setting a property changes nothing on the device until
 * UpdateSymbologyEnableStates runs, and the fields hold their false defaults until
 * ReadSymbologyEnableStates has been called.
 */
using System;
using System.Xml.Serialization;

namespace IscpRsApp_Net
{
    /// <summary>
    /// All thirty flags start false. So an instance that was never filled from the device, if
    /// passed to UpdateSymbologyEnableStates, disables every symbology it covers. The link between
    /// a flag and its commands exists only inside the two methods. Adding a symbology therefore
    /// takes a property, a backing field, a read line and a write branch, all kept in step.
    /// </summary>
    public class SymbologyConfigData
    {
        /// <summary>
        /// Plain pass-through to the backing field, with no validation and no side effect. Every
        /// property below follows the same pattern, so assigning one only edits this object and
        /// sends nothing to the device.
        /// </summary>
        public Boolean AustralianPostEnabled
        {
            get { return m_bAustralianPostEnabled; }
            set { m_bAustralianPostEnabled = value; }
        }
        public Boolean AztecEnabled
        {
            get { return m_bAztecEnabled; }
            set { m_bAztecEnabled = value; }
        }
        public Boolean BPOEnabled
        {
            get { return m_bBPOEnabled; }
            set { m_bBPOEnabled = value; }
        }
        public Boolean CanadaPostEnabled
        {
            get { return m_bCanadaPostEnabled; }
            set { m_bCanadaPostEnabled = value; }
        }
        public Boolean CodabarEnabled
        {
            get { return m_bCodabarEnabled; }
            set { m_bCodabarEnabled = value; }
        }
        /// <summary>
        /// One flag for two device symbologies. It is read from the Codablock_A setting alone but
        /// written to both Codablock_A and Codablock_F.
        /// </summary>
        public Boolean CodablockEnabled
        {
            get { return m_bCodablockEnabled; }
            set { m_bCodablockEnabled = value; }
        }
        public Boolean Code11Enabled
        {
            get { return m_bCode11Enabled; }
            set { m_bCode11Enabled = value; }
        }
        public Boolean Code39Enabled
        {
            get { return m_bCode39Enabled; }
            set { m_bCode39Enabled = value; }
        }
        public Boolean Code93Enabled
        {
            get { return m_bCode93Enabled; }
            set { m_bCode93Enabled = value; }
        }
        public Boolean Code128Enabled
        {
            get { return m_bCode128Enabled; }
            set { m_bCode128Enabled = value; }
        }
        public Boolean DutchPostEnabled
        {
            get { return m_bDutchPostEnabled; }
            set { m_bDutchPostEnabled = value; }
        }
        /// <summary>
        /// Covers four device symbologies. Its value comes from EAN13 only, yet an update writes
        /// EAN13, EAN8, UPCA and UPCE together. For example, if the device has EAN13 on and UPCE
        /// off, a read followed by an update leaves UPCE on.
        /// </summary>
        public Boolean EANUPCEnabled
        {
            get { return m_bEANUPCEnabled; }
            set { m_bEANUPCEnabled = value; }
        }
        /// <summary>
        /// Read from the Composite_AB setting only, but written to both Composite_AB and
        /// Composite_C.
        /// </summary>
        public Boolean GS1CompEnabled
        {
            get { return m_bGS1CompEnabled; }
            set { m_bGS1CompEnabled = value; }
        }
        /// <summary>
        /// Read from the omnidirectional setting only. An update writes the expanded, limited and
        /// omnidirectional variants to that same state.
        /// </summary>
        public Boolean GS1DatabarEnabled
        {
            get { return m_bGS1DatabarEnabled; }
            set { m_bGS1DatabarEnabled = value; }
        }
        public Boolean InfomailEnabled
        {
            get { return m_bInfomailEnabled; }
            set { m_bInfomailEnabled = value; }
        }
        public Boolean Interleaved2of5Enabled
        {
            get { return m_bInterleaved2of5Enabled; }
            set { m_bInterleaved2of5Enabled = value; }
        }
        public Boolean JapanPostEnabled
        {
            get { return m_bJapanPostEnabled; }
            set { m_bJapanPostEnabled = value; }
        }
        public Boolean Matrix2of5Enabled
        {
            get { return m_bMatrix2of5Enabled; }
            set { m_bMatrix2of5Enabled = value; }
        }
        public Boolean MaxiCodeEnabled
        {
            get { return m_bMaxiCodeEnabled; }
            set { m_bMaxiCodeEnabled = value; }
        }
        public Boolean MicroPDF417Enabled
        {
            get { return m_bMicroPDF417Enabled; }
            set { m_bMicroPDF417Enabled = value; }
        }
        public Boolean MSICodeEnabled
        {
            get { return m_bMSICodeEnabled; }
            set { m_bMSICodeEnabled = value; }
        }
        public Boolean PDF417Enabled
        {
            get { return m_bPDF417Enabled; }
            set { m_bPDF417Enabled = value; }
        }
        public Boolean PlanetEnabled
        {
            get { return m_bPlanetEnabled; }
            set { m_bPlanetEnabled = value; }
        }
        public Boolean PlesseyCodeEnabled
        {
            get { return m_bPlesseyCodeEnabled; }
            set { m_bPlesseyCodeEnabled = value; }
        }
        public Boolean PostnetEnabled
        {
            get { return m_bPostnetEnabled; }
            set { m_bPostnetEnabled = value; }
        }
        public Boolean QRCodeEnabled
        {
            get { return m_bQRCodeEnabled; }
            set { m_bQRCodeEnabled = value; }
        }
        public Boolean Standard2of5Enabled
        {
            get { return m_bStandard2of5Enabled; }
            set { m_bStandard2of5Enabled = value; }
        }
        public Boolean SwedenPostEnabled
        {
            get { return m_bSwedenPostEnabled; }
            set { m_bSwedenPostEnabled = value; }
        }
        public Boolean TelepenEnabled
        {
            get { return m_bTelepenEnabled; }
            set { m_bTelepenEnabled = value; }
        }
        /// <summary>
        /// Like every ungrouped flag, TLC39 has exactly one read command and one enable/disable
        /// pair.
        /// </summary>
        public Boolean TLC39Enabled
        {
            get { return m_bTLC39Enabled; }
            set { m_bTLC39Enabled = value; }
        }

        //Default Symbology Read States
        private Boolean m_bAustralianPostEnabled = false;
        /// <summary>
        /// These fields change only through the properties or ReadSymbologyEnableStates.
        /// UpdateSymbologyEnableStates only reads them, so a write never alters this object.
        /// </summary>
        private Boolean m_bAztecEnabled = false;
        private Boolean m_bBPOEnabled = false;
        private Boolean m_bCanadaPostEnabled = false;
        private Boolean m_bCodabarEnabled = false;
        private Boolean m_bCodablockEnabled = false;
        private Boolean m_bCode11Enabled = false;
        private Boolean m_bCode39Enabled = false;
        private Boolean m_bCode93Enabled = false;
        private Boolean m_bCode128Enabled = false;
        private Boolean m_bDutchPostEnabled = false;
        private Boolean m_bEANUPCEnabled = false;
        private Boolean m_bGS1CompEnabled = false;
        private Boolean m_bGS1DatabarEnabled = false;
        private Boolean m_bInfomailEnabled = false;
        private Boolean m_bInterleaved2of5Enabled = false;
        private Boolean m_bJapanPostEnabled = false;
        private Boolean m_bMatrix2of5Enabled = false;
        private Boolean m_bMaxiCodeEnabled = false;
        private Boolean m_bMicroPDF417Enabled = false;
        private Boolean m_bMSICodeEnabled = false;
        private Boolean m_bPDF417Enabled = false;
        private Boolean m_bPlanetEnabled = false;
        private Boolean m_bPlesseyCodeEnabled = false;
        private Boolean m_bPostnetEnabled = false;
        private Boolean m_bQRCodeEnabled = false;
        private Boolean m_bStandard2of5Enabled = false;
        private Boolean m_bSwedenPostEnabled = false;
        private Boolean m_bTelepenEnabled = false;
        private Boolean m_bTLC39Enabled = false;

        /// <summary>
        /// Public and parameterless, which is the form XmlSerializer, from the imported namespace,
        /// needs in order to create instances. It does no device I/O, so a new object reports every
        /// symbology as disabled until it is read.
        /// </summary>
        public SymbologyConfigData() { }

        /// <summary>
        /// Overwrites all thirty fields from the device's current configuration with one
        /// ReadConfiguredSymbologyEnabled call per flag, in declaration order. Any property values
        /// set before this call are replaced. For grouped flags one representative command decides
        /// the flag, so the other members of the group are never queried.
        /// </summary>
        public void ReadSymbologyEnableStates()
        {
            // The singleton is fetched on each call rather than kept in a field, so this object
            // holds no reference to the device layer between calls.
            IscpLogic logic = IscpLogic.GetInstance();

            // Each result goes straight into its field. Nothing here catches exceptions, so if one
            // read throws, the fields before it are already updated while those after it keep
            // their earlier values.
            m_bAustralianPostEnabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadAustralianPost);
            m_bAztecEnabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadAztec);
            m_bBPOEnabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadBPO);
            m_bCanadaPostEnabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadCanadaPost);
            m_bCodabarEnabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadCodabar);
            // Only Codablock_A decides m_bCodablockEnabled; the device's Codablock_F state has no
            // effect on it.
            m_bCodablockEnabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadCodablock_A);
            m_bCode11Enabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadCode11);
            m_bCode39Enabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadCode39);
            m_bCode93Enabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadCode93);
            m_bCode128Enabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadCode128);
            m_bDutchPostEnabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadDutchPost);
            // EAN13 stands for the whole EAN/UPC group here; EAN8, UPCA and UPCE are not read.
            m_bEANUPCEnabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadEAN13);
            // Composite_AB alone decides the GS1 composite flag; Composite_C is not read.
            m_bGS1CompEnabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadGS1Composite_AB);
            // The omnidirectional variant alone decides the Databar flag; expanded and limited are
            // not read.
            m_bGS1DatabarEnabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadDatabarOmniDirectional);
            m_bInfomailEnabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadInfomail);
            m_bInterleaved2of5Enabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadInterleaved2of5);
            m_bJapanPostEnabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadJapanPost);
            m_bMatrix2of5Enabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadMatrix2of5);
            m_bMaxiCodeEnabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadMaxicode);
            m_bMicroPDF417Enabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadMicroPDF417);
            m_bMSICodeEnabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadMSICode);
            m_bPDF417Enabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadPDF417);
            m_bPlanetEnabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadPlanet);
            m_bPlesseyCodeEnabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadPlesseyCode);
            m_bPostnetEnabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadPostnet);
            m_bQRCodeEnabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadQRCode);
            m_bStandard2of5Enabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadStandard2of5);
            m_bSwedenPostEnabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadSwedenPost);
            m_bTelepenEnabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadTelepen);
            m_bTLC39Enabled = logic.ReadConfiguredSymbologyEnabled(RawCommands.ReadTLC39);
        }

        /// <summary>
        /// Writes every flag back as a SetupWriteCommand: an enable command when the flag is true
        /// and a disable command when it is false. Every covered symbology is therefore set
        /// explicitly, not only the ones a caller changed. The thirty flags produce 37 commands: 26
        /// single pairs, plus 2, 4, 2 and 3 for the Codablock, EAN/UPC, GS1 composite and GS1
        /// Databar groups. Commands go out in the same order as the fields.
        /// </summary>
        public void UpdateSymbologyEnableStates()
        {
            // Same singleton that ReadSymbologyEnableStates uses, fetched again here so that no
            // device reference is stored on the object.
            IscpLogic logic = IscpLogic.GetInstance();

            // ack and ackBytes are shared by every SendCommand call below and passed by ref. After
            // the method returns they hold whatever the final TLC39 call left there, and nothing
            // in this method reads them between calls.
            byte[] ack = null;
            uint ackBytes = 0;

            // Single-symbology pattern: one flag chooses exactly one of an enable or disable
            // command. The same shape repeats for every ungrouped flag down to TLC39.
            if (m_bAustralianPostEnabled)
                logic.SendCommand(RawCommands.EnableAustralianPost, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableAustralianPost, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            if (m_bAztecEnabled)
                logic.SendCommand(RawCommands.EnableAztec, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableAztec, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            if (m_bBPOEnabled)
                logic.SendCommand(RawCommands.EnableBPO, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableBPO, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            if (m_bCanadaPostEnabled)
                logic.SendCommand(RawCommands.EnableCanadaPost, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableCanadaPost, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            if (m_bCodabarEnabled)
                logic.SendCommand(RawCommands.EnableCodabar, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableCodabar, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            // Both Codablock variants follow the one flag, A before F, so this class cannot set
            // them to different states.
            if (m_bCodablockEnabled)
            {
                logic.SendCommand(RawCommands.EnableCodablock_A, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
                logic.SendCommand(RawCommands.EnableCodablock_F, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            }
            else
            {
                logic.SendCommand(RawCommands.DisableCodablock_A, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
                logic.SendCommand(RawCommands.DisableCodablock_F, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            }

            // Code11, Code39, Code93 and Code128 each have their own flag and command pair.
            // Changing one of them does not affect the others.
            if (m_bCode11Enabled)
                logic.SendCommand(RawCommands.EnableCode11, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableCode11, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            if (m_bCode39Enabled)
                logic.SendCommand(RawCommands.EnableCode39, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableCode39, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            if (m_bCode93Enabled)
                logic.SendCommand(RawCommands.EnableCode93, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableCode93, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            if (m_bCode128Enabled)
                logic.SendCommand(RawCommands.EnableCode128, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableCode128, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            
            if (m_bDutchPostEnabled)
                logic.SendCommand(RawCommands.EnableDutchPost, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableDutchPost, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            // Four commands keep EAN13, EAN8, UPCA and UPCE in one state. Because the read side
            // samples only EAN13, a true flag written back turns on all four, and a false one
            // turns all four off.
            if (m_bEANUPCEnabled)
            {
                logic.SendCommand(RawCommands.EnableEAN13, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
                logic.SendCommand(RawCommands.EnableEAN8, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
                logic.SendCommand(RawCommands.EnableUPCA, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
                logic.SendCommand(RawCommands.EnableUPCE, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            }
            else
            {
                logic.SendCommand(RawCommands.DisableEAN13, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
                logic.SendCommand(RawCommands.DisableEAN8, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
                logic.SendCommand(RawCommands.DisableUPCA, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
                logic.SendCommand(RawCommands.DisableUPCE, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            }

            // Composite AB is written before C. Both take the single GS1 composite flag, matching
            // the read, which looked only at AB.
            if (m_bGS1CompEnabled)
            {
                logic.SendCommand(RawCommands.EnableGS1Composite_AB, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
                logic.SendCommand(RawCommands.EnableGS1Composite_C, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            }
            else
            {
                logic.SendCommand(RawCommands.DisableGS1Composite_AB, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
                logic.SendCommand(RawCommands.DisableGS1Composite_C, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            }

            // Three Databar commands share the flag: expanded, then limited, then omnidirectional.
            // Only the last of these is what ReadSymbologyEnableStates samples.
            if (m_bGS1DatabarEnabled)
            {
                logic.SendCommand(RawCommands.EnableDatabarExpanded, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
                logic.SendCommand(RawCommands.EnableDatabarLimited, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
                logic.SendCommand(RawCommands.EnableDatabarOmniDirectional, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            }
            else
            {
                logic.SendCommand(RawCommands.DisableDatabarExpanded, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
                logic.SendCommand(RawCommands.DisableDatabarLimited, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
                logic.SendCommand(RawCommands.DisableDatabarOmniDirectional, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            }

            // From here to the end every flag is ungrouped again, so each branch sends exactly one
            // command.
            if (m_bInfomailEnabled)
                logic.SendCommand(RawCommands.EnableInfomail, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableInfomail, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            if (m_bInterleaved2of5Enabled)
                logic.SendCommand(RawCommands.EnableInterleaved2of5, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableInterleaved2of5, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            if (m_bJapanPostEnabled)
                logic.SendCommand(RawCommands.EnableJapanPost, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableJapanPost, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            if (m_bMatrix2of5Enabled)
                logic.SendCommand(RawCommands.EnableMatrix2of5, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableMatrix2of5, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            if (m_bMaxiCodeEnabled)
                logic.SendCommand(RawCommands.EnableMaxicode, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableMaxicode, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            if (m_bMicroPDF417Enabled)
                logic.SendCommand(RawCommands.EnableMicroPDF417, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableMicroPDF417, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            if (m_bMSICodeEnabled)
                logic.SendCommand(RawCommands.EnableMSICode, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableMSICode, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            
            // PDF417 and MicroPDF417 are separate flags with separate commands, so enabling one
            // leaves the other as its own flag says.
            if (m_bPDF417Enabled)
                logic.SendCommand(RawCommands.EnablePDF417, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisablePDF417, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            if (m_bPlanetEnabled)
                logic.SendCommand(RawCommands.EnablePlanet, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisablePlanet, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            if (m_bPlesseyCodeEnabled)
                logic.SendCommand(RawCommands.EnablePlesseyCode, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisablePlesseyCode, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            
            if (m_bPostnetEnabled)
                logic.SendCommand(RawCommands.EnablePostnet, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisablePostnet, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            if (m_bQRCodeEnabled)
                logic.SendCommand(RawCommands.EnableQRCode, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableQRCode, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            if (m_bStandard2of5Enabled)
                logic.SendCommand(RawCommands.EnableStandard2of5, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableStandard2of5, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            if (m_bSwedenPostEnabled)
                logic.SendCommand(RawCommands.EnableSwedenPost, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableSwedenPost, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            if (m_bTelepenEnabled)
                logic.SendCommand(RawCommands.EnableTelepen, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableTelepen, CommandType.SetupWriteCommand, ref ack, ref ackBytes);

            // Last write. Nothing between the calls checks their outcome, so unless SendCommand
            // throws, each of the 37 commands is sent whatever happened to the earlier ones.
            if (m_bTLC39Enabled)
                logic.SendCommand(RawCommands.EnableTLC39, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
            else
                logic.SendCommand(RawCommands.DisableTLC39, CommandType.SetupWriteCommand, ref ack, ref ackBytes);
        }

    }
}
