#region File Information
/*
// Filename :-   ISCPApp.cs
// Description:- This class creates all the UI elements and interfaces to ISC Interface class. 
*/
#endregion
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IscpRsApp_Net
{
/// <summary>
/// Main form: a grid of buttons whose enabled state tracks the connection held by the IscpLogic
/// singleton; Connect and Serial Port Setup work while disconnected, while Snapshot, Scanner Setup
/// and Scan are enabled only after a connect succeeds.
/// </summary>
public class ISCPApp : System.Windows.Forms.Form
{ 

// Members Variables Declarations
#region Member Variables
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Button btnSerialSetup;
        private System.Windows.Forms.Button btnSymbologySetup;
        private System.Windows.Forms.Button btnSnapshot;
        private System.Windows.Forms.Button btnSoftTrigger;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The About, symbology, snapshot and scan dialogs are created on first use and then kept,
        /// so each later click shows the same instance with whatever state it held before.
        /// </summary>
        private ISCPAbout m_dlgAbout = null;
        private SymbologyConfig m_dlgSymConfig = null;
        private Snapshot m_dlgSnapshot = null;
        private Scan m_dlgScan = null;
        private System.Windows.Forms.Button btnSerialConnect;
        private System.Windows.Forms.Button btnSerialDisconnect;
        /// <summary>
        /// One message window, created in the constructor, is handed to both the snapshot and the
        /// scan dialogs.
        /// </summary>
        private WndMessageProc m_MsgProcWnd = null;

        private SnapshotConfigData m_SnapshotConfig = null;
#endregion

  public ISCPApp()
  {       

      // Required when using WinForms Designer.
      InitializeComponent();

      // The form starts in the disconnected state, where only Connect and Serial Port Setup are
      // usable.
      btnSerialConnect.Enabled = true;
      btnSerialSetup.Enabled = true;
      btnSerialDisconnect.Enabled = false;
      btnSnapshot.Enabled = false;
      btnSymbologySetup.Enabled = false;
      btnSoftTrigger.Enabled = false;
      m_SnapshotConfig = new SnapshotConfigData(true);

      // The native DLL is initialized once here, before any Connect click can call into it; a
      // failure is only logged to the console, not reported to the user.
      IscpLogic.GetInstance().InitializeDll("SOFTWARE\\Intermec\\ScanDemo");
      m_MsgProcWnd = new WndMessageProc();
  }

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
      if (disposing && (components != null))
      {
          components.Dispose();
      }
      base.Dispose(disposing);
  }

#region Windows Form Designer generated code
  private void InitializeComponent()
  {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ISCPApp));
      this.mainMenu1 = new System.Windows.Forms.MainMenu();
      this.btnSerialSetup = new System.Windows.Forms.Button();
      this.btnSymbologySetup = new System.Windows.Forms.Button();
      this.btnSnapshot = new System.Windows.Forms.Button();
      this.btnSoftTrigger = new System.Windows.Forms.Button();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.btnSerialConnect = new System.Windows.Forms.Button();
      this.btnSerialDisconnect = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // btnSerialSetup
      // 
      this.btnSerialSetup.Location = new System.Drawing.Point(4, 46);
      this.btnSerialSetup.Name = "btnSerialSetup";
      this.btnSerialSetup.Size = new System.Drawing.Size(114, 84);
      this.btnSerialSetup.TabIndex = 0;
      this.btnSerialSetup.Text = "Serial Port Setup";
      this.btnSerialSetup.Click += new System.EventHandler(this.btnSerialSetup_Click);
      // 
      // btnSymbologySetup
      // 
      this.btnSymbologySetup.Location = new System.Drawing.Point(122, 46);
      this.btnSymbologySetup.Name = "btnSymbologySetup";
      this.btnSymbologySetup.Size = new System.Drawing.Size(114, 84);
      this.btnSymbologySetup.TabIndex = 0;
      this.btnSymbologySetup.Text = "Scanner Setup";
      this.btnSymbologySetup.Click += new System.EventHandler(this.btnSymbologySetup_Click);
      // 
      // btnSnapshot
      // 
      this.btnSnapshot.Location = new System.Drawing.Point(4, 136);
      this.btnSnapshot.Name = "btnSnapshot";
      this.btnSnapshot.Size = new System.Drawing.Size(114, 84);
      this.btnSnapshot.TabIndex = 0;
      this.btnSnapshot.Text = "Snapshot";
      this.btnSnapshot.Click += new System.EventHandler(this.btnSnapshot_Click);
      // 
      // btnSoftTrigger
      // 
      this.btnSoftTrigger.Location = new System.Drawing.Point(122, 136);
      this.btnSoftTrigger.Name = "btnSoftTrigger";
      this.btnSoftTrigger.Size = new System.Drawing.Size(114, 84);
      this.btnSoftTrigger.TabIndex = 0;
      this.btnSoftTrigger.Text = "Scan";
      this.btnSoftTrigger.Click += new System.EventHandler(this.btnSoftTrigger_Click);
      // 
      // pictureBox1
      // 
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.Location = new System.Drawing.Point(53, 226);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(131, 39);
      this.pictureBox1.Click += new System.EventHandler(this.picLogo_Click);
      // 
      // btnSerialConnect
      // 
      this.btnSerialConnect.Location = new System.Drawing.Point(4, 4);
      this.btnSerialConnect.Name = "btnSerialConnect";
      this.btnSerialConnect.Size = new System.Drawing.Size(114, 36);
      this.btnSerialConnect.TabIndex = 2;
      this.btnSerialConnect.Text = "Connect";
      this.btnSerialConnect.Click += new System.EventHandler(this.btnSerialConnect_Click);
      // 
      // btnSerialDisconnect
      // 
      this.btnSerialDisconnect.Location = new System.Drawing.Point(122, 4);
      this.btnSerialDisconnect.Name = "btnSerialDisconnect";
      this.btnSerialDisconnect.Size = new System.Drawing.Size(114, 36);
      this.btnSerialDisconnect.TabIndex = 2;
      this.btnSerialDisconnect.Text = "Disconnect";
      this.btnSerialDisconnect.Click += new System.EventHandler(this.btnSerialDisconnect_Click);
      // 
      // ISCPApp
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(240, 268);
      this.Controls.Add(this.btnSerialDisconnect);
      this.Controls.Add(this.btnSerialConnect);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.btnSymbologySetup);
      this.Controls.Add(this.btnSoftTrigger);
      this.Controls.Add(this.btnSnapshot);
      this.Controls.Add(this.btnSerialSetup);
      this.Menu = this.mainMenu1;
      this.Name = "ISCPApp";
      this.Text = "ISCP RS App";
      this.ResumeLayout(false);
  }
#endregion

 private void picLogo_Click(object sender, System.EventArgs e)
 {
     if (m_dlgAbout == null)
     {
         m_dlgAbout = new ISCPAbout();
     }
 
      // Show the about dialog box.
     m_dlgAbout.ShowDialog();
 }

 private void btnSymbologySetup_Click(object sender, System.EventArgs e)
 {
     if (m_dlgSymConfig == null)
     {
         m_dlgSymConfig = new SymbologyConfig();
     }
     m_dlgSymConfig.ShowDialog();
 }

  private void btnSerialConnect_Click(object sender, System.EventArgs e)
  {      
      IscpLogic.GetInstance().ConnectSerialPort();
      // ConnectSerialPort returns nothing, so success is read back from the shared IsConnected
      // flag.
      if (IscpLogic.GetInstance().IsConnected)
      {
          btnSerialConnect.Enabled = false;
          btnSerialDisconnect.Enabled = true;
          btnSnapshot.Enabled = true;
          btnSymbologySetup.Enabled = true;
          btnSoftTrigger.Enabled = true;
      }
      else
      {
          System.Windows.Forms.MessageBox.Show("Unable to connect to the scan engine. Please verify serial config");
      }
  }
  private void btnSerialDisconnect_Click(object sender, System.EventArgs e)
  {
          // Buttons return to the disconnected state before the DLL call and regardless of its
          // outcome; IsConnected may still be true afterwards if the native disconnect fails.
          btnSerialConnect.Enabled = true;
          btnSerialDisconnect.Enabled = false;
          btnSnapshot.Enabled = false;
          btnSymbologySetup.Enabled = false;
          btnSoftTrigger.Enabled = false;
          IscpLogic.GetInstance().DisconnectSerialPort();
  }
  private void btnSerialSetup_Click(object sender, System.EventArgs e)
  {
      IscpLogic.ConfigurationDialog();
  }

  private void btnSnapshot_Click(object sender, System.EventArgs e)
  {
      //
      // Get Snapshot command bytes
      //
      byte[] inByteArray =
          { 0x6A, 0xB0, 0x00, 0x04 };
      // With a null output buffer, SendCommand allocates zero bytes, copies nothing back and sets
      // outLen to 0 on success.
      byte[] dummyOutBuf = null;
      uint outLen = 0;

      if (m_dlgSnapshot == null)
      {
          m_dlgSnapshot = new Snapshot(m_SnapshotConfig, m_MsgProcWnd);
      }

      IscpLogic logic = IscpLogic.GetInstance();
      // The command goes out before ShowDialog, which blocks until the user closes the dialog.
      logic.SendCommand(inByteArray, CommandType.SetupWriteCommand, ref dummyOutBuf, ref outLen);

      m_dlgSnapshot.ShowDialog();
  }
  private void btnSoftTrigger_Click(object sender, System.EventArgs e)
  {
      byte[] inByteArray =
          { 0x6A, 0xB0, 0x00, 0x00 };
      byte[] dummyOutBuf = null;
      uint outLen = 0;

      if (m_dlgScan == null)
      {
          m_dlgScan = new Scan();
      }

      // The scan dialog is passed to the shared message window on every click, before the command
      // is sent.
      m_MsgProcWnd.InitScanDlg(m_dlgScan);
      
      IscpLogic logic = IscpLogic.GetInstance();
      logic.SendCommand(inByteArray, CommandType.SetupWriteCommand, ref dummyOutBuf, ref outLen);

      m_dlgScan.ShowDialog();
  }
}
}
