using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace IscpRsApp_Net
{
    partial class SymbologyConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary>
        /// This function is used to build generated controls
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkTLC39 = new System.Windows.Forms.CheckBox();
            this.chkTelepen = new System.Windows.Forms.CheckBox();
            this.chkSwedenPost = new System.Windows.Forms.CheckBox();
            this.chkStandard2of5 = new System.Windows.Forms.CheckBox();
            this.chkQRCode = new System.Windows.Forms.CheckBox();
            this.chkPostnet = new System.Windows.Forms.CheckBox();
            this.chkPlesseyCode = new System.Windows.Forms.CheckBox();
            this.chkPlanet = new System.Windows.Forms.CheckBox();
            this.chkPDF417 = new System.Windows.Forms.CheckBox();
            this.chkMSICode = new System.Windows.Forms.CheckBox();
            this.chkMicroPDF417 = new System.Windows.Forms.CheckBox();
            this.chkMaxiCode = new System.Windows.Forms.CheckBox();
            this.chkMatrix2of5 = new System.Windows.Forms.CheckBox();
            this.chkJapanPost = new System.Windows.Forms.CheckBox();
            this.chkInterleaved2of5 = new System.Windows.Forms.CheckBox();
            this.chkInfomail = new System.Windows.Forms.CheckBox();
            this.chkGS1DataBarRSS = new System.Windows.Forms.CheckBox();
            this.chkGS1Composite = new System.Windows.Forms.CheckBox();
            this.chkEANUPC = new System.Windows.Forms.CheckBox();
            this.chkDutchPost = new System.Windows.Forms.CheckBox();
            this.chkDataMatrix = new System.Windows.Forms.CheckBox();
            this.chkCode128 = new System.Windows.Forms.CheckBox();
            this.chkCode93 = new System.Windows.Forms.CheckBox();
            this.chkCode39 = new System.Windows.Forms.CheckBox();
            this.chkCode11 = new System.Windows.Forms.CheckBox();
            this.chkCodablock = new System.Windows.Forms.CheckBox();
            this.chkCodabar = new System.Windows.Forms.CheckBox();
            this.chkCanadaPost = new System.Windows.Forms.CheckBox();
            this.chkBPO = new System.Windows.Forms.CheckBox();
            this.chkAztec = new System.Windows.Forms.CheckBox();
            this.chkAustralianPost = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.chkTLC39);
            this.panel1.Controls.Add(this.chkTelepen);
            this.panel1.Controls.Add(this.chkSwedenPost);
            this.panel1.Controls.Add(this.chkStandard2of5);
            this.panel1.Controls.Add(this.chkQRCode);
            this.panel1.Controls.Add(this.chkPostnet);
            this.panel1.Controls.Add(this.chkPlesseyCode);
            this.panel1.Controls.Add(this.chkPlanet);
            this.panel1.Controls.Add(this.chkPDF417);
            this.panel1.Controls.Add(this.chkMSICode);
            this.panel1.Controls.Add(this.chkMicroPDF417);
            this.panel1.Controls.Add(this.chkMaxiCode);
            this.panel1.Controls.Add(this.chkMatrix2of5);
            this.panel1.Controls.Add(this.chkJapanPost);
            this.panel1.Controls.Add(this.chkInterleaved2of5);
            this.panel1.Controls.Add(this.chkInfomail);
            this.panel1.Controls.Add(this.chkGS1DataBarRSS);
            this.panel1.Controls.Add(this.chkGS1Composite);
            this.panel1.Controls.Add(this.chkEANUPC);
            this.panel1.Controls.Add(this.chkDutchPost);
            this.panel1.Controls.Add(this.chkDataMatrix);
            this.panel1.Controls.Add(this.chkCode128);
            this.panel1.Controls.Add(this.chkCode93);
            this.panel1.Controls.Add(this.chkCode39);
            this.panel1.Controls.Add(this.chkCode11);
            this.panel1.Controls.Add(this.chkCodablock);
            this.panel1.Controls.Add(this.chkCodabar);
            this.panel1.Controls.Add(this.chkCanadaPost);
            this.panel1.Controls.Add(this.chkBPO);
            this.panel1.Controls.Add(this.chkAztec);
            this.panel1.Controls.Add(this.chkAustralianPost);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(234, 238);
            // 
            // chkTLC39
            // 
            this.chkTLC39.Location = new System.Drawing.Point(3, 698);
            this.chkTLC39.Name = "chkTLC39";
            this.chkTLC39.Size = new System.Drawing.Size(197, 20);
            this.chkTLC39.TabIndex = 21;
            this.chkTLC39.Text = "TLC 39";
            this.chkTLC39.CheckStateChanged += new System.EventHandler(this.chkTLC39_CheckStateChanged);
            // 
            // chkTelepen
            // 
            this.chkTelepen.Location = new System.Drawing.Point(3, 678);
            this.chkTelepen.Name = "chkTelepen";
            this.chkTelepen.Size = new System.Drawing.Size(197, 20);
            this.chkTelepen.TabIndex = 22;
            this.chkTelepen.Text = "Telepen";
            this.chkTelepen.CheckStateChanged += new System.EventHandler(this.chkTelepen_CheckStateChanged);
            // 
            // chkSwedenPost
            // 
            this.chkSwedenPost.Location = new System.Drawing.Point(3, 656);
            this.chkSwedenPost.Name = "chkSwedenPost";
            this.chkSwedenPost.Size = new System.Drawing.Size(197, 20);
            this.chkSwedenPost.TabIndex = 23;
            this.chkSwedenPost.Text = "Sweden Post";
            this.chkSwedenPost.CheckStateChanged += new System.EventHandler(this.chkSwedenPost_CheckStateChanged);
            // 
            // chkStandard2of5
            // 
            this.chkStandard2of5.Location = new System.Drawing.Point(3, 630);
            this.chkStandard2of5.Name = "chkStandard2of5";
            this.chkStandard2of5.Size = new System.Drawing.Size(197, 20);
            this.chkStandard2of5.TabIndex = 20;
            this.chkStandard2of5.Text = "Standard 2 of 5";
            this.chkStandard2of5.CheckStateChanged += new System.EventHandler(this.chkStandard2of5_CheckStateChanged);
            // 
            // chkQRCode
            // 
            this.chkQRCode.Location = new System.Drawing.Point(3, 608);
            this.chkQRCode.Name = "chkQRCode";
            this.chkQRCode.Size = new System.Drawing.Size(197, 20);
            this.chkQRCode.TabIndex = 17;
            this.chkQRCode.Text = "QR Code";
            this.chkQRCode.CheckStateChanged += new System.EventHandler(this.chkQRCode_CheckStateChanged);
            // 
            // chkPostnet
            // 
            this.chkPostnet.Location = new System.Drawing.Point(3, 586);
            this.chkPostnet.Name = "chkPostnet";
            this.chkPostnet.Size = new System.Drawing.Size(197, 20);
            this.chkPostnet.TabIndex = 18;
            this.chkPostnet.Text = "Postnet";
            this.chkPostnet.CheckStateChanged += new System.EventHandler(this.chkPostnet_CheckStateChanged);
            // 
            // chkPlesseyCode
            // 
            this.chkPlesseyCode.Location = new System.Drawing.Point(3, 565);
            this.chkPlesseyCode.Name = "chkPlesseyCode";
            this.chkPlesseyCode.Size = new System.Drawing.Size(197, 20);
            this.chkPlesseyCode.TabIndex = 19;
            this.chkPlesseyCode.Text = "Plessey Code";
            this.chkPlesseyCode.CheckStateChanged += new System.EventHandler(this.chkPlesseyCode_CheckStateChanged);
            // 
            // chkPlanet
            // 
            this.chkPlanet.Location = new System.Drawing.Point(3, 543);
            this.chkPlanet.Name = "chkPlanet";
            this.chkPlanet.Size = new System.Drawing.Size(197, 20);
            this.chkPlanet.TabIndex = 24;
            this.chkPlanet.Text = "Planet";
            this.chkPlanet.CheckStateChanged += new System.EventHandler(this.chkPlanet_CheckStateChanged);
            // 
            // chkPDF417
            // 
            this.chkPDF417.Location = new System.Drawing.Point(3, 519);
            this.chkPDF417.Name = "chkPDF417";
            this.chkPDF417.Size = new System.Drawing.Size(197, 20);
            this.chkPDF417.TabIndex = 29;
            this.chkPDF417.Text = "PDF417";
            this.chkPDF417.CheckStateChanged += new System.EventHandler(this.chkPDF417_CheckStateChanged);
            // 
            // chkMSICode
            // 
            this.chkMSICode.Location = new System.Drawing.Point(3, 496);
            this.chkMSICode.Name = "chkMSICode";
            this.chkMSICode.Size = new System.Drawing.Size(197, 20);
            this.chkMSICode.TabIndex = 30;
            this.chkMSICode.Text = "MSI Code";
            this.chkMSICode.CheckStateChanged += new System.EventHandler(this.chkMSICode_CheckStateChanged);
            // 
            // chkMicroPDF417
            // 
            this.chkMicroPDF417.Location = new System.Drawing.Point(3, 473);
            this.chkMicroPDF417.Name = "chkMicroPDF417";
            this.chkMicroPDF417.Size = new System.Drawing.Size(197, 20);
            this.chkMicroPDF417.TabIndex = 31;
            this.chkMicroPDF417.Text = "MicroPDF417";
            this.chkMicroPDF417.CheckStateChanged += new System.EventHandler(this.chkMicroPDF417_CheckStateChanged);
            // 
            // chkMaxiCode
            // 
            this.chkMaxiCode.Location = new System.Drawing.Point(3, 450);
            this.chkMaxiCode.Name = "chkMaxiCode";
            this.chkMaxiCode.Size = new System.Drawing.Size(197, 20);
            this.chkMaxiCode.TabIndex = 28;
            this.chkMaxiCode.Text = "MaxiCode";
            this.chkMaxiCode.CheckStateChanged += new System.EventHandler(this.chkMaxiCode_CheckStateChanged);
            // 
            // chkMatrix2of5
            // 
            this.chkMatrix2of5.Location = new System.Drawing.Point(3, 427);
            this.chkMatrix2of5.Name = "chkMatrix2of5";
            this.chkMatrix2of5.Size = new System.Drawing.Size(197, 20);
            this.chkMatrix2of5.TabIndex = 25;
            this.chkMatrix2of5.Text = "Matrix 2 of 5";
            this.chkMatrix2of5.CheckStateChanged += new System.EventHandler(this.chkMatrix2of5_CheckStateChanged);
            // 
            // chkJapanPost
            // 
            this.chkJapanPost.Location = new System.Drawing.Point(3, 401);
            this.chkJapanPost.Name = "chkJapanPost";
            this.chkJapanPost.Size = new System.Drawing.Size(197, 20);
            this.chkJapanPost.TabIndex = 26;
            this.chkJapanPost.Text = "Japan Post";
            this.chkJapanPost.CheckStateChanged += new System.EventHandler(this.chkJapanPost_CheckStateChanged);
            // 
            // chkInterleaved2of5
            // 
            this.chkInterleaved2of5.Location = new System.Drawing.Point(3, 378);
            this.chkInterleaved2of5.Name = "chkInterleaved2of5";
            this.chkInterleaved2of5.Size = new System.Drawing.Size(197, 20);
            this.chkInterleaved2of5.TabIndex = 27;
            this.chkInterleaved2of5.Text = "Interleaved 2 of 5";
            this.chkInterleaved2of5.CheckStateChanged += new System.EventHandler(this.chkInterleaved2of5_CheckStateChanged);
            // 
            // chkInfomail
            // 
            this.chkInfomail.Location = new System.Drawing.Point(3, 355);
            this.chkInfomail.Name = "chkInfomail";
            this.chkInfomail.Size = new System.Drawing.Size(197, 20);
            this.chkInfomail.TabIndex = 16;
            this.chkInfomail.Text = "Infomail";
            this.chkInfomail.CheckStateChanged += new System.EventHandler(this.chkInfomail_CheckStateChanged);
            // 
            // chkGS1DataBarRSS
            // 
            this.chkGS1DataBarRSS.Location = new System.Drawing.Point(3, 333);
            this.chkGS1DataBarRSS.Name = "chkGS1DataBarRSS";
            this.chkGS1DataBarRSS.Size = new System.Drawing.Size(197, 20);
            this.chkGS1DataBarRSS.TabIndex = 5;
            this.chkGS1DataBarRSS.Text = "GS1 DataBar (RSS)";
            this.chkGS1DataBarRSS.CheckStateChanged += new System.EventHandler(this.chkGS1DataBarRSS_CheckStateChanged);
            // 
            // chkGS1Composite
            // 
            this.chkGS1Composite.Location = new System.Drawing.Point(3, 309);
            this.chkGS1Composite.Name = "chkGS1Composite";
            this.chkGS1Composite.Size = new System.Drawing.Size(197, 20);
            this.chkGS1Composite.TabIndex = 6;
            this.chkGS1Composite.Text = "GS1 Composite";
            this.chkGS1Composite.CheckStateChanged += new System.EventHandler(this.chkGS1Composite_CheckStateChanged);
            // 
            // chkEANUPC
            // 
            this.chkEANUPC.Location = new System.Drawing.Point(3, 287);
            this.chkEANUPC.Name = "chkEANUPC";
            this.chkEANUPC.Size = new System.Drawing.Size(197, 20);
            this.chkEANUPC.TabIndex = 7;
            this.chkEANUPC.Text = "EAN/UPC";
            this.chkEANUPC.CheckStateChanged += new System.EventHandler(this.chkEANUPC_CheckStateChanged);
            // 
            // chkDutchPost
            // 
            this.chkDutchPost.Location = new System.Drawing.Point(3, 261);
            this.chkDutchPost.Name = "chkDutchPost";
            this.chkDutchPost.Size = new System.Drawing.Size(197, 20);
            this.chkDutchPost.TabIndex = 4;
            this.chkDutchPost.Text = "Dutch Post";
            this.chkDutchPost.CheckStateChanged += new System.EventHandler(this.chkDutchPost_CheckStateChanged);
            // 
            // chkDataMatrix
            // 
            this.chkDataMatrix.Location = new System.Drawing.Point(18, -43);
            this.chkDataMatrix.Name = "chkDataMatrix";
            this.chkDataMatrix.Size = new System.Drawing.Size(197, 20);
            this.chkDataMatrix.TabIndex = 1;
            this.chkDataMatrix.Text = "DataMatrix";
            // 
            // chkCode128
            // 
            this.chkCode128.Location = new System.Drawing.Point(3, 235);
            this.chkCode128.Name = "chkCode128";
            this.chkCode128.Size = new System.Drawing.Size(197, 20);
            this.chkCode128.TabIndex = 2;
            this.chkCode128.Text = "Code 128 / GS1-128";
            this.chkCode128.CheckStateChanged += new System.EventHandler(this.chkCode128_CheckStateChanged);
            // 
            // chkCode93
            // 
            this.chkCode93.Location = new System.Drawing.Point(3, 209);
            this.chkCode93.Name = "chkCode93";
            this.chkCode93.Size = new System.Drawing.Size(197, 20);
            this.chkCode93.TabIndex = 3;
            this.chkCode93.Text = "Code 93 / Code 93i";
            this.chkCode93.CheckStateChanged += new System.EventHandler(this.chkCode93_CheckStateChanged);
            // 
            // chkCode39
            // 
            this.chkCode39.Location = new System.Drawing.Point(3, 183);
            this.chkCode39.Name = "chkCode39";
            this.chkCode39.Size = new System.Drawing.Size(197, 20);
            this.chkCode39.TabIndex = 8;
            this.chkCode39.Text = "Code 39";
            this.chkCode39.CheckStateChanged += new System.EventHandler(this.chkCode39_CheckStateChanged);
            // 
            // chkCode11
            // 
            this.chkCode11.Location = new System.Drawing.Point(3, 157);
            this.chkCode11.Name = "chkCode11";
            this.chkCode11.Size = new System.Drawing.Size(197, 20);
            this.chkCode11.TabIndex = 13;
            this.chkCode11.Text = "Code 11";
            this.chkCode11.CheckStateChanged += new System.EventHandler(this.chkCode11_CheckStateChanged);
            // 
            // chkCodablock
            // 
            this.chkCodablock.Location = new System.Drawing.Point(3, 131);
            this.chkCodablock.Name = "chkCodablock";
            this.chkCodablock.Size = new System.Drawing.Size(197, 20);
            this.chkCodablock.TabIndex = 14;
            this.chkCodablock.Text = "Codablock";
            this.chkCodablock.CheckStateChanged += new System.EventHandler(this.chkCodablock_CheckStateChanged);
            // 
            // chkCodabar
            // 
            this.chkCodabar.Location = new System.Drawing.Point(3, 105);
            this.chkCodabar.Name = "chkCodabar";
            this.chkCodabar.Size = new System.Drawing.Size(197, 20);
            this.chkCodabar.TabIndex = 15;
            this.chkCodabar.Text = "Codabar";
            this.chkCodabar.CheckStateChanged += new System.EventHandler(this.chkCodabar_CheckStateChanged);
            // 
            // chkCanadaPost
            // 
            this.chkCanadaPost.Location = new System.Drawing.Point(3, 79);
            this.chkCanadaPost.Name = "chkCanadaPost";
            this.chkCanadaPost.Size = new System.Drawing.Size(197, 20);
            this.chkCanadaPost.TabIndex = 12;
            this.chkCanadaPost.Text = "Canada Post";
            this.chkCanadaPost.CheckStateChanged += new System.EventHandler(this.chkCanadaPost_CheckStateChanged);
            // 
            // chkBPO
            // 
            this.chkBPO.Location = new System.Drawing.Point(3, 53);
            this.chkBPO.Name = "chkBPO";
            this.chkBPO.Size = new System.Drawing.Size(197, 20);
            this.chkBPO.TabIndex = 9;
            this.chkBPO.Text = "BPO";
            this.chkBPO.CheckStateChanged += new System.EventHandler(this.chkBPO_CheckStateChanged);
            // 
            // chkAztec
            // 
            this.chkAztec.Location = new System.Drawing.Point(3, 27);
            this.chkAztec.Name = "chkAztec";
            this.chkAztec.Size = new System.Drawing.Size(197, 20);
            this.chkAztec.TabIndex = 10;
            this.chkAztec.Text = "Aztec";
            this.chkAztec.CheckStateChanged += new System.EventHandler(this.chkAztec_CheckStateChanged);
            // 
            // chkAustralianPost
            // 
            this.chkAustralianPost.Location = new System.Drawing.Point(3, 1);
            this.chkAustralianPost.Name = "chkAustralianPost";
            this.chkAustralianPost.Size = new System.Drawing.Size(197, 20);
            this.chkAustralianPost.TabIndex = 11;
            this.chkAustralianPost.Text = "Australian Post";
            this.chkAustralianPost.CheckStateChanged += new System.EventHandler(this.chkAustralianPost_CheckStateChanged);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(166, 247);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(72, 44);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(3, 250);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(72, 44);
            this.btnDone.TabIndex = 1;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // SymbologyConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panel1);
            this.Name = "SymbologyConfig";
            this.Text = "Select Symbologies";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkTLC39;
        private System.Windows.Forms.CheckBox chkTelepen;
        private System.Windows.Forms.CheckBox chkSwedenPost;
        private System.Windows.Forms.CheckBox chkStandard2of5;
        private System.Windows.Forms.CheckBox chkQRCode;
        private System.Windows.Forms.CheckBox chkPostnet;
        private System.Windows.Forms.CheckBox chkPlesseyCode;
        private System.Windows.Forms.CheckBox chkPlanet;
        private System.Windows.Forms.CheckBox chkPDF417;
        private System.Windows.Forms.CheckBox chkMSICode;
        private System.Windows.Forms.CheckBox chkMicroPDF417;
        private System.Windows.Forms.CheckBox chkMaxiCode;
        private System.Windows.Forms.CheckBox chkMatrix2of5;
        private System.Windows.Forms.CheckBox chkJapanPost;
        private System.Windows.Forms.CheckBox chkInterleaved2of5;
        private System.Windows.Forms.CheckBox chkInfomail;
        private System.Windows.Forms.CheckBox chkGS1DataBarRSS;
        private System.Windows.Forms.CheckBox chkGS1Composite;
        private System.Windows.Forms.CheckBox chkEANUPC;
        private System.Windows.Forms.CheckBox chkDutchPost;
        private System.Windows.Forms.CheckBox chkDataMatrix;
        private System.Windows.Forms.CheckBox chkCode128;
        private System.Windows.Forms.CheckBox chkCode93;
        private System.Windows.Forms.CheckBox chkCode39;
        private System.Windows.Forms.CheckBox chkCode11;
        private System.Windows.Forms.CheckBox chkCodablock;
        private System.Windows.Forms.CheckBox chkCodabar;
        private System.Windows.Forms.CheckBox chkCanadaPost;
        private System.Windows.Forms.CheckBox chkBPO;
        private System.Windows.Forms.CheckBox chkAztec;
        private System.Windows.Forms.CheckBox chkAustralianPost;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDone;
    }
}
