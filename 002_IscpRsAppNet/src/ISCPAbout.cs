/*
 * Shows a fixed title and the version of the assembly that holds ISCPAbout, set after
 * InitializeComponent since only then does the label exist; OK closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IscpRsApp_Net
{
	/// <summary>
	/// About dialog, opened from the logo on the main form.
	/// </summary>
	public class ISCPAbout : Form
	{
		private Label lblTitle;
		private Label lblVersion;
		private Button btnOK;

		public ISCPAbout()
		{
			this.InitializeComponent();
			this.lblVersion.Text = "Version " + typeof(ISCPAbout).Assembly.GetName().Version;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblTitle = new Label();
			this.lblVersion = new Label();
			this.btnOK = new Button();
			this.SuspendLayout();
			//
			// lblTitle
			//
			this.lblTitle.Font = new Font("Tahoma", 10F, FontStyle.Bold);
			this.lblTitle.Location = new Point(4, 20);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(233, 20);
			this.lblTitle.Text = "ISCP RS App";
			//
			// lblVersion
			//
			this.lblVersion.Location = new Point(4, 46);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new Size(233, 20);
			//
			// btnOK
			//
			this.btnOK.Location = new Point(171, 215);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(66, 50);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			//
			// ISCPAbout
			//
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size(240, 268);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblTitle);
			this.Name = "ISCPAbout";
			this.Text = "About";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
