/*
 * Lets the user pick which barcode symbologies are enabled, using one checkbox per symbology on a
 * scrolling panel. The constructor loads the stored enable states into a SymbologyConfigData
 * object and copies them into both the boxes and a set of bool fields. Each box's
 * CheckStateChanged handler then updates its own field and marks the form dirty, so the fields
 * track the on-screen choice. Save copies every field back into the data object and asks it to
 * write them out. Done closes the form, but first asks for confirmation and rolls back if there
 * are unsaved edits.
 */
using System;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace IscpRsApp_Net
{
    public partial class SymbologyConfig : Form
    {
        /// <summary>
        /// The one data object this form reads from and writes to. Its properties hold the last
        /// read or saved enable states, which RestoreInitialState treats as the baseline to return
        /// to.
        /// </summary>
        private SymbologyConfigData m_SymbologyConfig = null;
        /// <summary>
        /// Dirty flag, set by every checkbox handler. It is cleared after construction, after a
        /// save and after a confirmed discard. While it is false, Save does nothing and Done closes
        /// without asking.
        /// </summary>
        private bool        m_bChangesMade = false;

        /// <summary>
        /// Each m_b field mirrors one checkbox and is written by that box's handler. Its name must
        /// stay paired with the matching SymbologyConfigData property in
        /// RestoreInitialState and btnSave_Click.
        /// </summary>
        private bool        m_bAustralianPostEnabled = false;
        private bool        m_bAztecEnabled = false;
        private bool        m_bBPOEnabled = false;
        private bool        m_bCanadaPostEnabled = false;
        private bool        m_bCodabarEnabled = false;
        private bool        m_bCodablockEnabled = false;
        private bool        m_bCode11Enabled = false;
        private bool        m_bCode39Enabled = false;
        private bool        m_bCode93Enabled = false;
        private bool        m_bCode128Enabled = false;
        private bool        m_bDutchPostEnabled = false;
        private bool        m_bEANUPCEnabled = false;
        private bool        m_bGS1CompEnabled = false;
        private bool        m_bGS1DatabarEnabled = false;
        private bool        m_bInfomailEnabled = false;
        private bool        m_bInterleaved2of5Enabled = false;
        private bool        m_bJapanPostEnabled = false;
        private bool        m_bMatrix2of5Enabled = false;
        private bool        m_bMaxiCodeEnabled = false;
        private bool        m_bMicroPDF417Enabled = false;
        private bool        m_bMSICodeEnabled = false;
        private bool        m_bPDF417Enabled = false;
        private bool        m_bPlanetEnabled = false;
        private bool        m_bPlesseyCodeEnabled = false;
        private bool        m_bPostnetEnabled = false;
        private bool        m_bQRCodeEnabled = false;
        private bool        m_bStandard2of5Enabled = false;
        private bool        m_bSwedenPostEnabled = false;
        private bool        m_bTelepenEnabled = false;
        private bool        m_bTLC39Enabled = false;

        /// <summary>
        /// Order matters here: the controls must exist before RestoreInitialState sets their
        /// Checked values, and the data object must be read before its properties are copied.
        /// </summary>
        public SymbologyConfig()
        {
            InitializeComponent();
            // Created here and kept for the form's lifetime; every read and save in this form goes
            // through this one instance.
            m_SymbologyConfig = new SymbologyConfigData();
            // Loads the stored enable states into the data object so that the copies made next
            // reflect storage.
            m_SymbologyConfig.ReadSymbologyEnableStates();
            // Setting Checked here raises CheckStateChanged for each box whose value actually
            // changes. For example, a stored true on a box that starts unchecked fires its
            // handler, and that handler sets m_bChangesMade.
            RestoreInitialState();

            // Cleared after the restore so that the handler calls it triggered do not make a
            // freshly opened form look edited. Without this, Done would prompt and Save would
            // rewrite unchanged values.
            m_bChangesMade = false;
        }

        /// <summary>
        /// Closes the form while guarding against lost edits. With no edits it closes at once; with
        /// edits it asks Yes/No, and only Yes discards the edits and closes.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            if (m_bChangesMade == true)
            {
                // Button1 makes Yes the default choice, so accepting the default discards the
                // edits.
                DialogResult sResult = MessageBox.Show("All unsaved changes will be lost.  Continue?", "Unsaved Changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                // On No, the form stays open with the edits kept and m_bChangesMade still set, so
                // they can still be saved.
                if (sResult == DialogResult.Yes)
                {
                    // Puts fields and boxes back to the last read or saved values before closing.
                    // The handlers set m_bChangesMade again, and the same form is shown again
                    // later, so the flag is cleared as in the constructor.
                    RestoreInitialState();
                    m_bChangesMade = false;
                    this.Close();
                }
            }
            else
            {
                // There are no unsaved edits, so there is nothing to roll back.
                this.Close();
            }
        }

        /// <summary>
        /// Commits the edited states. It copies every field into the matching property of the data
        /// object, then asks the data object to write them out in one call.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Do nothing if there are no changes...
            if (m_bChangesMade == true)
            {
                // Each property takes the field, not the checkbox, so the value saved is whatever
                // the last handler call recorded for that box.
                m_SymbologyConfig.AustralianPostEnabled = m_bAustralianPostEnabled;
                m_SymbologyConfig.AztecEnabled = m_bAztecEnabled;
                m_SymbologyConfig.BPOEnabled = m_bBPOEnabled;
                m_SymbologyConfig.CanadaPostEnabled = m_bCanadaPostEnabled;
                m_SymbologyConfig.CodabarEnabled = m_bCodabarEnabled;
                m_SymbologyConfig.CodablockEnabled = m_bCodablockEnabled;
                m_SymbologyConfig.Code11Enabled = m_bCode11Enabled;
                m_SymbologyConfig.Code39Enabled = m_bCode39Enabled;
                m_SymbologyConfig.Code93Enabled = m_bCode93Enabled;
                m_SymbologyConfig.Code128Enabled = m_bCode128Enabled;
                m_SymbologyConfig.DutchPostEnabled = m_bDutchPostEnabled;
                m_SymbologyConfig.EANUPCEnabled = m_bEANUPCEnabled;
                m_SymbologyConfig.GS1CompEnabled = m_bGS1CompEnabled;
                m_SymbologyConfig.GS1DatabarEnabled = m_bGS1DatabarEnabled;
                m_SymbologyConfig.InfomailEnabled = m_bInfomailEnabled;
                m_SymbologyConfig.Interleaved2of5Enabled = m_bInterleaved2of5Enabled;
                m_SymbologyConfig.JapanPostEnabled = m_bJapanPostEnabled;
                m_SymbologyConfig.Matrix2of5Enabled = m_bMatrix2of5Enabled;
                m_SymbologyConfig.MaxiCodeEnabled = m_bMaxiCodeEnabled;
                m_SymbologyConfig.MicroPDF417Enabled = m_bMicroPDF417Enabled;
                m_SymbologyConfig.MSICodeEnabled = m_bMSICodeEnabled;
                m_SymbologyConfig.PDF417Enabled = m_bPDF417Enabled;
                m_SymbologyConfig.PlanetEnabled = m_bPlanetEnabled;
                m_SymbologyConfig.PlesseyCodeEnabled = m_bPlesseyCodeEnabled;
                m_SymbologyConfig.PostnetEnabled = m_bPostnetEnabled;
                m_SymbologyConfig.QRCodeEnabled = m_bQRCodeEnabled;
                m_SymbologyConfig.Standard2of5Enabled = m_bStandard2of5Enabled;
                m_SymbologyConfig.SwedenPostEnabled = m_bSwedenPostEnabled;
                m_SymbologyConfig.TelepenEnabled = m_bTelepenEnabled;
                m_SymbologyConfig.TLC39Enabled = m_bTLC39Enabled;
                // Called only after all 30 properties are set, so it sees the complete new
                // selection at once.
                m_SymbologyConfig.UpdateSymbologyEnableStates();

                // Cleared only after the write call returns. If that call throws, the flag stays
                // set and Done still warns about unsaved changes.
                m_bChangesMade = false;
            }
        }

        /// <summary>
        /// Copies the data object's current properties into each field and each checkbox, so the
        /// screen and the fields match the last read or saved values. It is used on open and on a
        /// confirmed discard. Its own Checked writes fire the handlers, so callers must clear
        /// m_bChangesMade afterwards.
        /// </summary>
        private void RestoreInitialState()
        {
            // The field is set before the box. When the Checked write then fires the handler, the
            // handler stores the same value again, so the field and the box agree either way.
            m_bAustralianPostEnabled = m_SymbologyConfig.AustralianPostEnabled;
            this.chkAustralianPost.Checked = m_SymbologyConfig.AustralianPostEnabled;
            m_bAztecEnabled = m_SymbologyConfig.AztecEnabled;
            this.chkAztec.Checked = m_SymbologyConfig.AztecEnabled;
            m_bBPOEnabled = m_SymbologyConfig.BPOEnabled;
            this.chkBPO.Checked = m_SymbologyConfig.BPOEnabled;
            m_bCanadaPostEnabled = m_SymbologyConfig.CanadaPostEnabled;
            this.chkCanadaPost.Checked = m_SymbologyConfig.CanadaPostEnabled;
            m_bCodabarEnabled = m_SymbologyConfig.CodabarEnabled;
            this.chkCodabar.Checked = m_SymbologyConfig.CodabarEnabled;
            m_bCodablockEnabled = m_SymbologyConfig.CodablockEnabled;
            this.chkCodablock.Checked = m_SymbologyConfig.CodablockEnabled;
            m_bCode11Enabled = m_SymbologyConfig.Code11Enabled;
            this.chkCode11.Checked = m_SymbologyConfig.Code11Enabled;
            // Code128 is restored before Code39 and Code93 here, unlike in btnSave_Click. Each
            // field and box pair is independent, so the order has no effect.
            m_bCode128Enabled = m_SymbologyConfig.Code128Enabled;
            this.chkCode128.Checked = m_SymbologyConfig.Code128Enabled;
            m_bCode39Enabled = m_SymbologyConfig.Code39Enabled;
            this.chkCode39.Checked = m_SymbologyConfig.Code39Enabled;
            m_bCode93Enabled = m_SymbologyConfig.Code93Enabled;
            this.chkCode93.Checked = m_SymbologyConfig.Code93Enabled;
            m_bDutchPostEnabled = m_SymbologyConfig.DutchPostEnabled;
            this.chkDutchPost.Checked = m_SymbologyConfig.DutchPostEnabled;
            m_bEANUPCEnabled = m_SymbologyConfig.EANUPCEnabled;
            this.chkEANUPC.Checked = m_SymbologyConfig.EANUPCEnabled;
            m_bGS1CompEnabled = m_SymbologyConfig.GS1CompEnabled;
            this.chkGS1Composite.Checked = m_SymbologyConfig.GS1CompEnabled;
            m_bGS1DatabarEnabled = m_SymbologyConfig.GS1DatabarEnabled;
            this.chkGS1DataBarRSS.Checked = m_SymbologyConfig.GS1DatabarEnabled;
            m_bInfomailEnabled = m_SymbologyConfig.InfomailEnabled;
            this.chkInfomail.Checked = m_SymbologyConfig.InfomailEnabled;
            m_bInterleaved2of5Enabled = m_SymbologyConfig.Interleaved2of5Enabled;
            this.chkInterleaved2of5.Checked = m_SymbologyConfig.Interleaved2of5Enabled;
            m_bJapanPostEnabled = m_SymbologyConfig.JapanPostEnabled;
            this.chkJapanPost.Checked = m_SymbologyConfig.JapanPostEnabled;
            m_bMatrix2of5Enabled = m_SymbologyConfig.Matrix2of5Enabled;
            this.chkMatrix2of5.Checked = m_SymbologyConfig.Matrix2of5Enabled;
            m_bMaxiCodeEnabled = m_SymbologyConfig.MaxiCodeEnabled;
            this.chkMaxiCode.Checked = m_SymbologyConfig.MaxiCodeEnabled;
            m_bMicroPDF417Enabled = m_SymbologyConfig.MicroPDF417Enabled;
            this.chkMicroPDF417.Checked = m_SymbologyConfig.MicroPDF417Enabled;
            m_bMSICodeEnabled = m_SymbologyConfig.MSICodeEnabled;
            this.chkMSICode.Checked = m_SymbologyConfig.MSICodeEnabled;
            m_bPDF417Enabled = m_SymbologyConfig.PDF417Enabled;
            this.chkPDF417.Checked = m_SymbologyConfig.PDF417Enabled;
            m_bPlanetEnabled = m_SymbologyConfig.PlanetEnabled;
            this.chkPlanet.Checked = m_SymbologyConfig.PlanetEnabled;
            m_bPlesseyCodeEnabled = m_SymbologyConfig.PlesseyCodeEnabled;
            this.chkPlesseyCode.Checked = m_SymbologyConfig.PlesseyCodeEnabled;
            m_bPostnetEnabled = m_SymbologyConfig.PostnetEnabled;
            this.chkPostnet.Checked = m_SymbologyConfig.PostnetEnabled;
            m_bQRCodeEnabled = m_SymbologyConfig.QRCodeEnabled;
            this.chkQRCode.Checked = m_SymbologyConfig.QRCodeEnabled;
            m_bStandard2of5Enabled = m_SymbologyConfig.Standard2of5Enabled;
            this.chkStandard2of5.Checked = m_SymbologyConfig.Standard2of5Enabled;
            m_bSwedenPostEnabled = m_SymbologyConfig.SwedenPostEnabled;
            this.chkSwedenPost.Checked = m_SymbologyConfig.SwedenPostEnabled;
            m_bTelepenEnabled = m_SymbologyConfig.TelepenEnabled;
            this.chkTelepen.Checked = m_SymbologyConfig.TelepenEnabled;
            m_bTLC39Enabled = m_SymbologyConfig.TLC39Enabled;
            // Every field and box now matches the data object, so a Save made right after would
            // write back the same values.
            this.chkTLC39.Checked = m_SymbologyConfig.TLC39Enabled;
        }

        #region
        /// <summary>
        /// Each handler below follows one pattern: it reads the sender's Checked state into the
        /// matching field and marks the form dirty. The cast on sender works because each handler
        /// is attached to exactly one CheckBox in InitializeComponent.
        /// </summary>
        private void chkAustralianPost_CheckStateChanged(object sender, EventArgs e)
        {
            // Checked is read from the sender so it reflects the state just changed, whether the
            // change came from a tap or from RestoreInitialState.
            m_bAustralianPostEnabled = ((CheckBox)sender).Checked;
            // Set even when a box is toggled back to its original value, so the flag means touched
            // rather than different from the stored value.
            m_bChangesMade = true;
        }
        private void chkAztec_CheckStateChanged(object sender, EventArgs e)
        {
            m_bAztecEnabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkBPO_CheckStateChanged(object sender, EventArgs e)
        {
            m_bBPOEnabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkCanadaPost_CheckStateChanged(object sender, EventArgs e)
        {
            m_bCanadaPostEnabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkCodabar_CheckStateChanged(object sender, EventArgs e)
        {
            m_bCodabarEnabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkCodablock_CheckStateChanged(object sender, EventArgs e)
        {
            m_bCodablockEnabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkCode11_CheckStateChanged(object sender, EventArgs e)
        {
            m_bCode11Enabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkCode39_CheckStateChanged(object sender, EventArgs e)
        {
            m_bCode39Enabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkCode93_CheckStateChanged(object sender, EventArgs e)
        {
            m_bCode93Enabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkCode128_CheckStateChanged(object sender, EventArgs e)
        {
            m_bCode128Enabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkDutchPost_CheckStateChanged(object sender, EventArgs e)
        {
            m_bDutchPostEnabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkEANUPC_CheckStateChanged(object sender, EventArgs e)
        {
            m_bEANUPCEnabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkGS1Composite_CheckStateChanged(object sender, EventArgs e)
        {
            m_bGS1CompEnabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkGS1DataBarRSS_CheckStateChanged(object sender, EventArgs e)
        {
            m_bGS1DatabarEnabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkInfomail_CheckStateChanged(object sender, EventArgs e)
        {
            m_bInfomailEnabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkInterleaved2of5_CheckStateChanged(object sender, EventArgs e)
        {
            m_bInterleaved2of5Enabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkJapanPost_CheckStateChanged(object sender, EventArgs e)
        {
            m_bJapanPostEnabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkMatrix2of5_CheckStateChanged(object sender, EventArgs e)
        {
            m_bMatrix2of5Enabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkMaxiCode_CheckStateChanged(object sender, EventArgs e)
        {
            m_bMaxiCodeEnabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkMicroPDF417_CheckStateChanged(object sender, EventArgs e)
        {
            m_bMicroPDF417Enabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkMSICode_CheckStateChanged(object sender, EventArgs e)
        {
            m_bMSICodeEnabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkPDF417_CheckStateChanged(object sender, EventArgs e)
        {
            m_bPDF417Enabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkPlanet_CheckStateChanged(object sender, EventArgs e)
        {
            m_bPlanetEnabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkPlesseyCode_CheckStateChanged(object sender, EventArgs e)
        {
            m_bPlesseyCodeEnabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkPostnet_CheckStateChanged(object sender, EventArgs e)
        {
            m_bPostnetEnabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkQRCode_CheckStateChanged(object sender, EventArgs e)
        {
            m_bQRCodeEnabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkStandard2of5_CheckStateChanged(object sender, EventArgs e)
        {
            m_bStandard2of5Enabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkSwedenPost_CheckStateChanged(object sender, EventArgs e)
        {
            m_bSwedenPostEnabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        private void chkTelepen_CheckStateChanged(object sender, EventArgs e)
        {
            m_bTelepenEnabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        /// <summary>
        /// Same pattern as the other handlers. Adding a symbology means adding a field, a handler
        /// like this one, and a line in both RestoreInitialState and btnSave_Click.
        /// </summary>
        private void chkTLC39_CheckStateChanged(object sender, EventArgs e)
        {
            m_bTLC39Enabled = ((CheckBox)sender).Checked;
            m_bChangesMade = true;
        }
        #endregion
    }
}
