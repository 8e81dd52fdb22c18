/*
 * Builds a checklist of installable packages for the platform chosen in Form1, then passes the
 * checked ones to ResourceManage.ExtractFile on a BackgroundWorker while a progress bar tracks
 * them. PeripheralForm_Load picks one Display method by Form1's index, and that method splits
 * hard-coded comma-separated entries into CHECK_ITEM records in checkitemList, which every later
 * handler reads. The All box and the item boxes keep each other in step by detaching the other
 * side's handler while writing. Next starts the worker. On completion, an error re-enables the
 * controls; otherwise this form is hidden and CompleteForm is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace iCS_Peripheral_Integration_Kit
{
    public partial class PeripheralForm : Form
    {
        /// <summary>
        /// Launcher form passed to the constructor: read on load for the platform index and text,
        /// shown again on Back and closed on Exit.
        /// </summary>
        Form1 form1 = null;
        /// <summary>
        /// Created anew on each Next click that has a selection; its ProgressChanged and
        /// RunWorkerCompleted handlers run on the UI thread because RunWorkerAsync is called from
        /// it.
        /// </summary>
        private BackgroundWorker bw = null;
        /// <summary>
        /// One checklist row. As a struct it is copied by foreach, but ckb is a reference, so
        /// setting Checked on a copy changes the real box.
        /// </summary>
        struct CHECK_ITEM
        {
            public CheckBox ckb;
            /// <summary>
            /// Package name handed to ResourceManage.ExtractFile; it is the second comma field of
            /// an entry.
            /// </summary>
            public string sFile;
            /// <summary>
            /// Third comma field, handed to ExtractFile with sFile. It may be empty, as for the
            /// printer driver rows, or a folder path, as for the RFID SDK rows.
            /// </summary>
            public string sArgument;
        }
        /// <summary>
        /// Filled by the one Display method that Load calls, in display order; bw_DoWork handles
        /// checked items in this same order.
        /// </summary>
        private List<CHECK_ITEM> checkitemList = new List<CHECK_ITEM>();

        // BEGIN Disable the [x] close button at the top right hand corner
        private const int CP_NOCLOSE_BUTTON = 0x200;
        /// <summary>
        /// Read by WinForms when the window handle is created, so the extra class style applies
        /// from the first show; the OR keeps every base style bit.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCp = base.CreateParams;
                myCp.ClassStyle = myCp.ClassStyle | CP_NOCLOSE_BUTTON;
                return myCp;
            }
        }
        // END

        public PeripheralForm(Form1 form)
        {
            // The controls exist after this call, but the rows are built later in Load, which
            // needs form1 to be set first.
            InitializeComponent();
            form1 = form;
        }

        /// <summary>
        /// Shows the platform text and adds the rows for the platform index: index 0 calls
        /// DisplayUPOS211, 2 calls DisplayUSC360, 8 calls DisplayUBX, and so on in order.
        /// </summary>
        private void PeripheralForm_Load(object sender, EventArgs e)
        {
            labelPlatform.Text = form1.sSelectedPlatform;
            switch (form1.iSelectedPlatform)
            {
                case 0:
                    DisplayUPOS211();
                    break;
                case 1:
                    DisplayUSC250();
                    break;
                case 2:
                    DisplayUSC360();
                    break;
                case 3:
                    DisplayUTC100();
                    break;
                case 4:
                    DisplayUTC307();
                    break;
                case 5:
                    DisplayUTC315();
                    break;
                case 6:
                    DisplayUTC510();
                    break;
                case 7:
                    DisplayUTC500();
                    break;
                case 8:
                    DisplayUBX();
                    break;
                // Any other index adds no rows. Only the All box shows, and Next reports that
                // nothing is selected even if All is checked.
                default:
                    break;
            }
        }

        private void PeripheralForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        /// <summary>
        /// Close disposes this form and its rows, so a later Next in Form1 builds a fresh
        /// PeripheralForm with no earlier ticks.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            this.Close();
            form1.Show();
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            this.Close();
            // form1 is the form given to Application.Run, so closing it ends the message loop and
            // the application.
            form1.Close();
        }

        /// <summary>
        /// Runs for each item box. Checking a row sets All only when every other row is already
        /// checked; unchecking any row clears All.
        /// </summary>
        private void Cb_CheckedChanged(object sender, EventArgs e)
        {
            var ckbox = (CheckBox)sender;
            if (ckbox.Checked)
            {
                foreach (CHECK_ITEM item in checkitemList)
                {
                    // Rows are matched by their text, so the box just checked is skipped. Any
                    // other unchecked row ends the method and leaves All as it was.
                    if ((item.ckb.Text != ckbox.Text) && (item.ckb.Checked == false)) return;
                }
                // Detaching stops checkBoxAll_CheckedChanged from running and rewriting every row,
                // which are already all checked. A new delegate removes the old one because
                // delegates with the same target and method compare equal.
                checkBoxAll.CheckedChanged -= new System.EventHandler(checkBoxAll_CheckedChanged);
                checkBoxAll.Checked = true;
                checkBoxAll.CheckedChanged += new System.EventHandler(checkBoxAll_CheckedChanged);
            }
            else
            {
                // Without the detach, clearing All here would run checkBoxAll_CheckedChanged and
                // uncheck every row, not just the one the user cleared.
                checkBoxAll.CheckedChanged -= new System.EventHandler(checkBoxAll_CheckedChanged);
                checkBoxAll.Checked = false;
                checkBoxAll.CheckedChanged += new System.EventHandler(checkBoxAll_CheckedChanged);
            }
        }

        /// <summary>
        /// Copies the All state onto every row in checkitemList.
        /// </summary>
        private void checkBoxAll_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAll.Checked)
            {
                foreach (CHECK_ITEM item in checkitemList)
                {
                    // Each row's handler is detached while that row is set, so Cb_CheckedChanged
                    // does not write back to checkBoxAll in the middle of this loop.
                    item.ckb.CheckedChanged -= new System.EventHandler(Cb_CheckedChanged);
                    item.ckb.Checked = true;
                    item.ckb.CheckedChanged += new System.EventHandler(Cb_CheckedChanged);
                }
            }
            else
            {
                foreach (CHECK_ITEM item in checkitemList)
                {
                    item.ckb.CheckedChanged -= new System.EventHandler(Cb_CheckedChanged);
                    item.ckb.Checked = false;
                    item.ckb.CheckedChanged += new System.EventHandler(Cb_CheckedChanged);
                }
            }
        }

        /*********************** UPOS-211 *************************/
        private void DisplayUPOS211()
        {
            // Each entry has four comma fields: label, package name for sFile, argument text for
            // sArgument, and version. A field may be empty but must not contain a comma, and an
            // entry with fewer than four fields makes name_parts[3] throw.
            string[] names = { 
                "VFD utility (PN: USC-P01-B201),VFDset15utility,/passive /v/passive,V15",
                "VFD driver (PN: USC-P01-B201),PL23XX_M_LogoDriver_Setup_40100_20230307,-s,V4.0.10.0",
                "Barcode scanner USB2COM driver (PN: USC-P05-B201),SW10006_USB_COM_Driver,,V10006",
                "Barcode scanner utility (PN: USC-P05-B201),EasySet_V1_2_31,/silent,V1.2.31",
                "Printer driver (PN: URP-PT802-B400),ADVANTECH_POS_Printer_Driver_v2_7_2_4,,V2.7.2.4",
                "Printer utility (PN: URP-PT802-B400),ADVANTECHUtilitySetup_V1_0_0_4,/silent /suppressmsgboxes,V1.0.0.4",
                "Cash drawer driver,CashDrawer_Driver_For_UPOS_211D,/SILENT /NORESTART /SUPPRESSMSGBOXES,V1.0",
                "OPOS Manager,Advantech_OPOS_Setup_v2_17,/SILENT /NORESTART /SUPPRESSMSGBOXES,V2.17",
                "Keyboard (PN: URP-KP840-B100),setup,,V8.1.160"
            };
            // Rows start under the All box; with the designer's Top of 28 and Height of 25, iY
            // starts at 53.
            int iY = checkBoxAll.Top + checkBoxAll.Height;
            foreach (String name in names)
            {
                // Example: "OPOS Manager,Advantech_OPOS_Setup_v2_17,/SILENT /NORESTART
                // /SUPPRESSMSGBOXES,V2.17" gives the label "OPOS Manager V2.17", that package
                // name, and that switch text.
                String[] name_parts = name.Split(',');
                CHECK_ITEM citem;
                citem.ckb = new CheckBox();
                // Attached as each row is made, so user clicks on the row keep the All box in
                // step.
                citem.ckb.CheckedChanged += new EventHandler(Cb_CheckedChanged);
                citem.ckb.AutoSize = true;
                // Setting Parent adds the box to groupBox1's Controls, so it is drawn inside the
                // group and disabled with it while the worker runs.
                citem.ckb.Parent = groupBox1;
                citem.ckb.Text = name_parts[0] + " " + name_parts[3];
                // Indented 20 pixels past the All box, which puts it at 44 with the designer's
                // Left of 24.
                citem.ckb.Left = checkBoxAll.Left + 20;
                // Each row sits 5 pixels below the previous bottom; with 25-pixel boxes, the first
                // two Tops are 58 and 88.
                citem.ckb.Top = 5 + iY;
                // Height is read after AutoSize and Text are set, so the next row starts below
                // this one.
                iY = citem.ckb.Top + citem.ckb.Height;
                citem.sFile = name_parts[1];
                citem.sArgument = name_parts[2];
                checkitemList.Add(citem);
            }
        }

        /*********************** USC-250 *************************/
        private void DisplayUSC250()
        {
            // Same four-field layout as DisplayUPOS211; the entries differ in part numbers and in
            // the cash drawer package.
            string[] names = {
                "VFD utility (PN: USC-P01-B110),VFDset15utility,/passive /v/passive,V15",
                "VFD driver (PN: USC-P01-B110),PL23XX_M_LogoDriver_Setup_40100_20230307,-s,V4.0.10.0",
                "Barcode scanner USB2COM driver (PN: USC-P05-B201),SW10006_USB_COM_Driver,,V10006",
                "Barcode scanner utility (PN: USC-P05-B201),EasySet_V1_2_31,/silent,V1.2.31",
                "Printer driver (PN: URP-PT802-B400),ADVANTECH_POS_Printer_Driver_v2_7_2_4,,V2.7.2.4",
                "Printer utility (PN: URP-PT802-B400),ADVANTECHUtilitySetup_V1_0_0_4,/silent /suppressmsgboxes,V1.0.0.4",
                "Cash drawer driver,CashDrawer_Driver_V2_0_For_USC_365,/SILENT /NORESTART /SUPPRESSMSGBOXES,V2.0",
                "OPOS Manager,Advantech_OPOS_Setup_v2_17,/SILENT /NORESTART /SUPPRESSMSGBOXES,V2.17",
                "Keyboard (PN: URP-KP840-B100),setup,,V8.1.160"
            };

            // Placement and parsing are the same as in DisplayUPOS211: rows stack from under the
            // All box, 5 pixels apart.
            int iY = checkBoxAll.Top + checkBoxAll.Height;
            foreach (String name in names)
            {
                String[] name_parts = name.Split(',');
                CHECK_ITEM citem;
                citem.ckb = new CheckBox();
                citem.ckb.CheckedChanged += new EventHandler(Cb_CheckedChanged);
                citem.ckb.AutoSize = true;
                citem.ckb.Parent = groupBox1;
                citem.ckb.Text = name_parts[0] + " " + name_parts[3]; 
                citem.ckb.Left = checkBoxAll.Left + 20;
                citem.ckb.Top = 5 + iY;
                iY = citem.ckb.Top + citem.ckb.Height;
                citem.sFile = name_parts[1];
                citem.sArgument = name_parts[2];
                checkitemList.Add(citem);
            }
        }

        /*********************** USC-360 *************************/
        private void DisplayUSC360()
        {
            // Ten entries, the longest list. At 30 pixels per row, the last Top is 58 + 9 × 30 =
            // 328, inside the 484-pixel group box.
            string[] names = {
                "VFD utility (PN: USC-P01-B201),VFDset15utility,/passive /v/passive,V15",
                "VFD driver (PN: USC-P01-B201),PL23XX_M_LogoDriver_Setup_40100_20230307,-s,V4.0.10.0",
                "Barcode scanner USB2COM driver (PN: USC-P05-B301),SW10006_USB_COM_Driver,,V10006",
                "Barcode scanner utility (PN: USC-P05-B301),EasySet_V1_2_31,/silent,V1.2.31",
                "Printer driver (PN: URP-PT802-B400),ADVANTECH_POS_Printer_Driver_v2_7_2_4,,V2.7.2.4",
                "Printer utility (PN: URP-PT802-B400),ADVANTECHUtilitySetup_V1_0_0_4,/silent /suppressmsgboxes,V1.0.0.4",
                "Cash drawer driver,CashDrawer_Driver_V2_0_For_USC_365,/SILENT /NORESTART /SUPPRESSMSGBOXES,V2.0",
                "OPOS Manager,Advantech_OPOS_Setup_v2_17,/SILENT /NORESTART /SUPPRESSMSGBOXES,V2.17",
                "LED Control SDK,USC_360_LedControl_SDK_Setup_V1_0_0_0,/SILENT /NORESTART /SUPPRESSMSGBOXES,V1.0.0.0",
                "Keyboard (PN: URP-KP840-B100),setup,,V8.1.160"
            };

            int iY = checkBoxAll.Top + checkBoxAll.Height;
            foreach (String name in names)
            {
                String[] name_parts = name.Split(',');
                CHECK_ITEM citem;
                citem.ckb = new CheckBox();
                citem.ckb.CheckedChanged += new EventHandler(Cb_CheckedChanged);
                citem.ckb.AutoSize = true;
                citem.ckb.Parent = groupBox1;
                citem.ckb.Text = name_parts[0] + " " + name_parts[3];
                citem.ckb.Left = checkBoxAll.Left + 20;
                citem.ckb.Top = 5 + iY;
                iY = citem.ckb.Top + citem.ckb.Height;
                citem.sFile = name_parts[1];
                citem.sArgument = name_parts[2];
                checkitemList.Add(citem);
            }
        }

        /*********************** UTC-100 *************************/
        private void DisplayUTC100()
        {
            // Some argument fields hold several switches in one string, such as "/passive /v/qb";
            // the whole string goes into sArgument.
            string[] names = {
                "RFID Reader utility (PN: UTC-100P-R10E),RFID_Configure_Setup_V1_5_R6_PSW00063,/passive,V1.5.6",
                "Smart Card Reader driver/SDK (PN: UTC-100P-S10E),ez100_setup,/passive /v/qb,V3.22",
                "2D Barcode Scanner OPOS driver (PN: UTC-100P-B11E),Honeywell_OPOS_Suite_V_1_14_1_96,/passive /v/qb,V1.14.1.96",
                "2D Barcode Scanner SDK (PN: UTC-100P-B11E),Intermec_Scan_Engine_SDK__Version_1_6_,/passive,V1.6",
                "LED LIGHT BAR SDK (PN: UTC-100P-L10E),UTC_115H_Light_Bar_SDK_Sample_Setup_V1_2,/silent,V1.2"
            };

            int iY = checkBoxAll.Top + checkBoxAll.Height;
            foreach (String name in names)
            {
                String[] name_parts = name.Split(',');
                CHECK_ITEM citem;
                citem.ckb = new CheckBox();
                citem.ckb.CheckedChanged += new EventHandler(Cb_CheckedChanged);
                citem.ckb.AutoSize = true;
                citem.ckb.Parent = groupBox1;
                citem.ckb.Text = name_parts[0] + " " + name_parts[3];
                citem.ckb.Left = checkBoxAll.Left + 20;
                citem.ckb.Top = 5 + iY;
                iY = citem.ckb.Top + citem.ckb.Height;
                citem.sFile = name_parts[1];
                citem.sArgument = name_parts[2];
                checkitemList.Add(citem);
            }
        }
         /*********************** UTC-307 *************************/
        private void DisplayUTC307()
        {
            // The SDK row's third field is a folder path with a space, not a switch; splitting on
            // commas keeps it whole because the path has no comma.
            string[] names = {
                "RFID Reader driver (PN: UTC-300P-R70/R71E),CP210xVCPInstaller_x64,,V6.7",
                "RFID Reader SDK (PN: UTC-300P-R70/R71E),SDK_HF_V21_01_07,C:\\Advantech\\iCS\\RFID SDK,V21.1.7",
                "2D Barcode Scanner OPOS driver (PN: UTC-300P-B72E),Honeywell_OPOS_Suite_V_1_14_1_96,/passive /v/qb,V1.14.1.96",
                "2D Barcode Scanner SDK (PN: UTC-300P-B72E),Intermec_Scan_Engine_SDK__Version_1_6_,/passive,V1.6",
                "LED Light Bar (PN: UTC-300P-L70E),UTC_3x_Light_Bar_SDK_Sample_Setup_V1_1,/silent,V1.1"
            };

            int iY = checkBoxAll.Top + checkBoxAll.Height;
            foreach (String name in names)
            {
                String[] name_parts = name.Split(',');
                CHECK_ITEM citem;
                citem.ckb = new CheckBox();
                citem.ckb.CheckedChanged += new EventHandler(Cb_CheckedChanged);
                citem.ckb.AutoSize = true;
                citem.ckb.Parent = groupBox1;
                citem.ckb.Text = name_parts[0] + " " + name_parts[3];
                citem.ckb.Left = checkBoxAll.Left + 20;
                citem.ckb.Top = 5 + iY;
                iY = citem.ckb.Top + citem.ckb.Height;
                citem.sFile = name_parts[1];
                citem.sArgument = name_parts[2];
                checkitemList.Add(citem);
            }
        }

        /*********************** UTC-315 *************************/
        private void DisplayUTC315()
        {
            // Same layout as DisplayUTC307, with a smart card row in place of the light bar row.
            string[] names = {
                "RFID Reader driver (PN: UTC-300P-R20/R21E),CP210xVCPInstaller_x64,,V6.7",
                "RFID Reader SDK (PN: UTC-300P-R20/R21E),SDK_HF_V21_01_07,C:\\Advantech\\iCS\\RFID SDK,V21.1.7",
                "Smart Card Reader driver (PN: UTC-300P-S20/S21E),ez100_setup,/passive /v/qb,V3.22",
                "2D Barcode Scanner OPOS driver (PN: UTC-300P-B60/B61E),Honeywell_OPOS_Suite_V_1_14_1_96,/passive /v/qb,V1.14.1.96",
                "2D Barcode Scanner SDK (PN: UTC-300P-B60/B61E),Intermec_Scan_Engine_SDK__Version_1_6_,/passive,V1.6"
            };

            int iY = checkBoxAll.Top + checkBoxAll.Height;
            foreach (String name in names)
            {
                String[] name_parts = name.Split(',');
                CHECK_ITEM citem;
                citem.ckb = new CheckBox();
                citem.ckb.CheckedChanged += new EventHandler(Cb_CheckedChanged);
                citem.ckb.AutoSize = true;
                citem.ckb.Parent = groupBox1;
                citem.ckb.Text = name_parts[0] + " " + name_parts[3];
                citem.ckb.Left = checkBoxAll.Left + 20;
                citem.ckb.Top = 5 + iY;
                iY = citem.ckb.Top + citem.ckb.Height;
                citem.sFile = name_parts[1];
                citem.sArgument = name_parts[2];
                checkitemList.Add(citem);
            }
        }

        /*********************** UTC-510 *************************/
        private void DisplayUTC510()
        {
            // Five entries, so a run with all five checked reports 20, 40, 60, 80 and 100 percent.
            string[] names = {
                "RFID Reader driver (PN: UTC-510P-R01E),CP210xVCPInstaller_x64,,V6.7",
                "RFID Reader SDK (PN: UTC-510P-R01E),SDK_HF_V21_01_07,C:\\Advantech\\iCS\\RFID SDK,V21.1.7",
                "Smart Card Reader driver (PN: UTC-510P-S01E),ez100_setup,/passive /v/qb,V3.22",
                "2D Barcode Scanner OPOS driver (PN: UTC-510P-B03E),Honeywell_OPOS_Suite_V_1_14_1_96,/passive /v/qb,V1.14.1.96",
                "2D Barcode Scanner SDK (PN: UTC-510P-B03E),Intermec_Scan_Engine_SDK__Version_1_6_,/passive,V1.6"
            };

            int iY = checkBoxAll.Top + checkBoxAll.Height;
            foreach (String name in names)
            {
                String[] name_parts = name.Split(',');
                CHECK_ITEM citem;
                citem.ckb = new CheckBox();
                citem.ckb.CheckedChanged += new EventHandler(Cb_CheckedChanged);
                citem.ckb.AutoSize = true;
                citem.ckb.Parent = groupBox1;
                citem.ckb.Text = name_parts[0] + " " + name_parts[3];
                citem.ckb.Left = checkBoxAll.Left + 20;
                citem.ckb.Top = 5 + iY;
                iY = citem.ckb.Top + citem.ckb.Height;
                citem.sFile = name_parts[1];
                citem.sArgument = name_parts[2];
                checkitemList.Add(citem);
            }
        }

        /*********************** UTC-500 *************************/
        private void DisplayUTC500()
        {
            // Same packages as DisplayUTC510; only the part numbers in some labels differ.
            string[] names = {
                "RFID Reader driver (PN: UTC-510P-R01E),CP210xVCPInstaller_x64,,V6.7",
                "RFID Reader SDK (PN: UTC-510P-R01E),SDK_HF_V21_01_07,C:\\Advantech\\iCS\\RFID SDK,V21.1.7",
                "Smart Card Reader driver (PN: UTC-P06-A1E),ez100_setup,/passive /v/qb,V3.22",
                "2D Barcode Scanner OPOS driver (PN: UTC-P07-A4E),Honeywell_OPOS_Suite_V_1_14_1_96,/passive /v/qb,V1.14.1.96",
                "2D Barcode Scanner SDK (PN: UTC-P07-A4E),Intermec_Scan_Engine_SDK__Version_1_6_,/passive,V1.6"
            };

            int iY = checkBoxAll.Top + checkBoxAll.Height;
            foreach (String name in names)
            {
                String[] name_parts = name.Split(',');
                CHECK_ITEM citem;
                citem.ckb = new CheckBox();
                citem.ckb.CheckedChanged += new EventHandler(Cb_CheckedChanged);
                citem.ckb.AutoSize = true;
                citem.ckb.Parent = groupBox1;
                citem.ckb.Text = name_parts[0] + " " + name_parts[3];
                citem.ckb.Left = checkBoxAll.Left + 20;
                citem.ckb.Top = 5 + iY;
                iY = citem.ckb.Top + citem.ckb.Height;
                citem.sFile = name_parts[1];
                citem.sArgument = name_parts[2];
                checkitemList.Add(citem);
            }
        }

        /*********************** UBX *************************/
        private void DisplayUBX()
        {
            // Two entries, so a run with both checked reports 50 and then 100 percent.
            string[] names = {
                "Cash drawer driver,CashDrawer_Driver_V2_0_For_UBX_210H_FTDI4232,/SILENT /NORESTART /SUPPRESSMSGBOXES,V2.0",
                "OPOS Manager,Advantech_OPOS_Setup_v2_17,/SILENT /NORESTART /SUPPRESSMSGBOXES,V2.17"
            };

            int iY = checkBoxAll.Top + checkBoxAll.Height;
            foreach (String name in names)
            {
                String[] name_parts = name.Split(',');
                CHECK_ITEM citem;
                citem.ckb = new CheckBox();
                citem.ckb.CheckedChanged += new EventHandler(Cb_CheckedChanged);
                citem.ckb.AutoSize = true;
                citem.ckb.Parent = groupBox1;
                citem.ckb.Text = name_parts[0] + " " + name_parts[3];
                citem.ckb.Left = checkBoxAll.Left + 20;
                citem.ckb.Top = 5 + iY;
                iY = citem.ckb.Top + citem.ckb.Height;
                citem.sFile = name_parts[1];
                citem.sArgument = name_parts[2];
                checkitemList.Add(citem);
            }
        }

        /// <summary>
        /// Starts the work only if at least one row is checked, which keeps the count in bw_DoWork
        /// above zero for its division.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            bool bOkay = false;
            foreach (CHECK_ITEM item in checkitemList)
            {
                if (item.ckb.Checked) 
                {
                    bOkay = true;
                    break; 
                }
            }

            if (bOkay)
            {
                // Disabling the group, which holds the All box and every row, freezes the
                // selection bw_DoWork reads. Disabling Next blocks a second worker.
                groupBox1.Enabled = false;
                buttonBack.Enabled = false;
                buttonNext.Enabled = false;
                buttonExit.Enabled = false;

                progressBar1.Visible = true;
                // Progress shows as a percentage from here on, replacing the designer's "0/0"
                // text.
                labelProgress.Text = "0%";
                labelProgress.Visible = true;

                bw = new BackgroundWorker();
                bw.WorkerReportsProgress = true;
                // No cancellation: once started, every checked package is handled unless one
                // throws.
                bw.WorkerSupportsCancellation = false;
                bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
                // DoWork runs on a thread-pool thread; this handler returns at once and the window
                // stays responsive.
                bw.RunWorkerAsync();          
           }
            else
                MessageBox.Show("No item selected!!");
        }

        /// <summary>
        /// Counts the checked rows, then handles them one at a time in checkitemList order,
        /// reporting progress after each.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            int iCount = 0;
            int iComplete = 0;
            foreach (CHECK_ITEM item in checkitemList)
            {
                // Example: three checked rows give iCount 3, and integer division yields reports
                // of 33, 66 and 100.
                if (item.ckb.Checked) iCount++;
            }

            foreach (CHECK_ITEM item in checkitemList)
            {
                if (item.ckb.Checked)
                {
                    // A row with an empty package name is skipped and reports no progress.
                    if (item.sFile != "")
                    {
                        // Runs synchronously. An exception here ends DoWork and reaches
                        // bw_RunWorkerCompleted as e.Error, so later packages are not handled.
                        ResourceManage.ExtractFile(item.sFile, item.sArgument);                        
                        // The pre-increment counts this package before dividing, and multiplying
                        // before dividing makes the last report exactly 100.
                        bw.ReportProgress((++iComplete) * 100 / iCount);
                    }
                }
            }           
        }

        /// <summary>
        /// Raised on the UI thread, so the controls can be set directly.
        /// </summary>
        void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
           // The percentage runs from 0 to 100, matching the bar's default Minimum and Maximum,
           // which the designer leaves unset.
           progressBar1.Value = e.ProgressPercentage;
            labelProgress.Text = e.ProgressPercentage.ToString() + "%";
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A package that failed to extract or run ends the work: its error is shown and the
            // list and buttons are enabled again instead of reporting the installation as done.
            if (e.Error != null)
            {
                MessageBox.Show("Installation failed: " + e.Error.Message);
                // Re-enabling keeps the ticks, so the user can retry or go back; the bar stays at
                // the last reported percentage.
                groupBox1.Enabled = true;
                buttonBack.Enabled = true;
                buttonNext.Enabled = true;
                buttonExit.Enabled = true;
                return;
            }

            // Success path: this form is hidden, not closed, and CompleteForm receives both it and
            // form1.
            this.Hide();
            CompleteForm nextf = new CompleteForm(form1, this);
            // The title is passed on, as Form1 did for this form.
            nextf.Text = this.Text;
            nextf.Show();
        }
    }
}
