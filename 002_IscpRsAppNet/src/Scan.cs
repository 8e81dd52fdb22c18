/*
 * A form that keeps a list box for decode results, triggers a scan by sending a fixed three-byte
 * control command through the shared IscpLogic instance, and sends hex bytes typed by the user as
 * a control command. After a typed command, the status label shows whether any response came back.
 * It also declares imports of the driver's raw and barcode data reads.
 */
using System;
using System.Windows.Forms;

using System.Drawing;
using System.Runtime.InteropServices;

namespace IscpRsApp_Net
{
	public class Scan : Form
	{
		/// <summary>
		/// Public, unlike the other controls, so code outside this form can reach the list.
		/// </summary>
		public ListBox lstScanDecodeList;

		/// <summary>
		/// Each import takes a caller-allocated unmanaged buffer and its size, returns the copied
		/// byte count through bytesCopied, and returns a UInt16 driver code.
		/// </summary>
		[DllImport("ISDC_RS_WM.dll", EntryPoint="GetRawData")]
		public static extern UInt16 GetRawData(IntPtr outBuff, UInt32 outBuffSize, out UInt32 bytesCopied);
		[DllImport("ISDC_RS_WM.dll", EntryPoint="GetBarcodeData")]
		public static extern UInt16 GetBarcodeData(IntPtr outBuff, UInt32 outBuffSize, out UInt32 bytesCopied);
		[DllImport("ISDC_RS_WM.dll", EntryPoint="GetBarcodeDataEx")]
		public static extern UInt16 GetBarcodeDataEx(IntPtr outBuff, UInt32 outBuffSize, out UInt32 bytesCopied);
		[DllImport("ISDC_RS_WM.dll", EntryPoint="GetBarcodeDataEx2")]
		public static extern UInt16 GetBarcodeDataEx2(IntPtr outBuff, UInt32 outBuffSize, out UInt32 bytesCopied);

		private Button btnScan;
		private Label lblStatus;
		private Button btnClearList;
		private Button btnDone;
		private Label lblStatusValue;
		private Button btnSend;
		private TextBox txtRawCommand;

		private System.ComponentModel.IContainer components = null;

		public Scan()
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing == true && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lstScanDecodeList = new ListBox();
			this.btnScan = new Button();
			this.lblStatus = new Label();
			this.btnClearList = new Button();
			this.btnDone = new Button();
			this.lblStatusValue = new Label();
			this.btnSend = new Button();
			this.txtRawCommand = new TextBox();
			this.SuspendLayout();
			//
			// lstScanDecodeList
			//
			this.lstScanDecodeList.Location = new Point(3, 3);
			this.lstScanDecodeList.Name = "lstScanDecodeList";
			this.lstScanDecodeList.Size = new Size(234, 114);
			this.lstScanDecodeList.TabIndex = 0;
			//
			// btnScan
			//
			this.btnScan.Location = new Point(171, 215);
			this.btnScan.Name = "btnScan";
			this.btnScan.Size = new Size(66, 50);
			this.btnScan.TabIndex = 1;
			this.btnScan.Text = "Scan";
			this.btnScan.Click += new EventHandler(this.btnScan_Click);
			//
			// lblStatus
			//
			this.lblStatus.Font = new Font("Tahoma", 10F, FontStyle.Bold);
			this.lblStatus.Location = new Point(4, 169);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new Size(56, 20);
			this.lblStatus.Text = "Status:";
			//
			// btnClearList
			//
			this.btnClearList.Location = new Point(87, 215);
			this.btnClearList.Name = "btnClearList";
			this.btnClearList.Size = new Size(66, 50);
			this.btnClearList.TabIndex = 1;
			this.btnClearList.Text = "Clear";
			this.btnClearList.Click += new EventHandler(this.btnClearList_Click);
			//
			// btnDone
			//
			this.btnDone.Location = new Point(4, 215);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new Size(66, 50);
			this.btnDone.TabIndex = 1;
			this.btnDone.Text = "Done";
			this.btnDone.Click += new EventHandler(this.btnDone_Click);
			//
			// lblStatusValue
			//
			this.lblStatusValue.Location = new Point(4, 189);
			this.lblStatusValue.Name = "lblStatusValue";
			this.lblStatusValue.Size = new Size(233, 20);
			//
			// btnSend
			//
			this.btnSend.Location = new Point(171, 123);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new Size(66, 35);
			this.btnSend.TabIndex = 6;
			this.btnSend.Text = "Send";
			this.btnSend.Click += new EventHandler(this.btnSend_Click);
			//
			// txtRawCommand
			//
			this.txtRawCommand.Location = new Point(4, 137);
			this.txtRawCommand.Name = "txtRawCommand";
			this.txtRawCommand.Size = new Size(161, 21);
			this.txtRawCommand.TabIndex = 7;
			//
			// Scan
			//
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new Size(240, 294);
			this.Controls.Add(this.txtRawCommand);
			this.Controls.Add(this.btnSend);
			this.Controls.Add(this.lblStatusValue);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.btnClearList);
			this.Controls.Add(this.btnScan);
			this.Controls.Add(this.lstScanDecodeList);
			this.Name = "Scan";
			this.Text = "Scan";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnDone_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnClearList_Click(object sender, EventArgs e)
		{
			if (this.lstScanDecodeList != null && this.lstScanDecodeList.Items != null)
			{
				this.lstScanDecodeList.Items.Clear();
			}
			if (this.txtRawCommand != null)
			{
				this.txtRawCommand.Text = String.Empty;
			}
			if (this.lblStatusValue != null)
			{
				this.lblStatusValue.Text = String.Empty;
			}
		}

		private void btnScan_Click(object sender, EventArgs e)
		{
			IscpLogic isdc = IscpLogic.GetInstance();
			// The command goes out only while connected; the response and the call's outcome are
			// not checked here.
			if (isdc.IsConnected)
			{
				Byte[] responseData = null;
				UInt32 responseLength = 0;
				Byte[] rawCommand = { 0x20, 0x40, 0x01 }; // Generic 'Scan' command to trigger scan engine

				isdc.SendCommand(rawCommand, CommandType.ControlCommand, ref responseData, ref responseLength);
			}
			else
			{
				MessageBox.Show("Scan engine is not connected.  Please connect and try again.");
			}
		}

		private void btnSend_Click(object sender, EventArgs e)
		{
			// Both checks must pass, so a blank box sends nothing and leaves the status label
			// unchanged.
			if (this.txtRawCommand.Text != null && this.txtRawCommand.Text != String.Empty)
			{
				// The command is typed as hex bytes separated by spaces, e.g. "20 40 01".
				String[] hexBytes = this.txtRawCommand.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				Byte[] rawCommand = new Byte[hexBytes.Length];
				try
				{
					// Convert.ToByte with base 16 throws on non-hex text or values above FF (e.g.
					// "1FF"), so one bad token cancels the whole send.
					for (int i = 0; i < hexBytes.Length; i++)
						rawCommand[i] = Convert.ToByte(hexBytes[i], 16);
				}
				catch (Exception)
				{
					this.lblStatusValue.Text = "Invalid command: " + this.txtRawCommand.Text;
					return;
				}

				// SendCommand leaves responseLength at 0 when the driver fails the command.
				Byte[] responseData = new Byte[64];
				UInt32 responseLength = 0;
				IscpLogic.GetInstance().SendCommand(rawCommand, CommandType.ControlCommand, ref responseData, ref responseLength);
				// Only the response length decides the status; the response bytes themselves are
				// not shown.
				this.lblStatusValue.Text = (responseLength != 0) ? "Command sent" : "Command failed";
			}
		}
	}
}
