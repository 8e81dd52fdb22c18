namespace LedControlSample
{
    partial class Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LED_Status_timer = new System.Windows.Forms.Timer(this.components);
            this.LED_Green_Status_label = new System.Windows.Forms.Label();
            this.LED_RED_Status_label = new System.Windows.Forms.Label();
            this.LED_Green_ON_button = new System.Windows.Forms.Button();
            this.LED_Green_OFF_button = new System.Windows.Forms.Button();
            this.LED_RED_ON_button = new System.Windows.Forms.Button();
            this.LED_RED_OFF_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LED_Status_timer
            // 
            this.LED_Status_timer.Interval = 500;
            this.LED_Status_timer.Tick += new System.EventHandler(this.LED_Status_timer_Tick);
            // 
            // LED_Green_Status_label
            // 
            this.LED_Green_Status_label.AutoSize = true;
            this.LED_Green_Status_label.Location = new System.Drawing.Point(23, 168);
            this.LED_Green_Status_label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.LED_Green_Status_label.Name = "LED_Green_Status_label";
            this.LED_Green_Status_label.Size = new System.Drawing.Size(78, 23);
            this.LED_Green_Status_label.TabIndex = 0;
            this.LED_Green_Status_label.Text = "Green : x";
            // 
            // LED_RED_Status_label
            // 
            this.LED_RED_Status_label.AutoSize = true;
            this.LED_RED_Status_label.Location = new System.Drawing.Point(156, 168);
            this.LED_RED_Status_label.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.LED_RED_Status_label.Name = "LED_RED_Status_label";
            this.LED_RED_Status_label.Size = new System.Drawing.Size(62, 23);
            this.LED_RED_Status_label.TabIndex = 1;
            this.LED_RED_Status_label.Text = "RED : x";
            // 
            // LED_Green_ON_button
            // 
            this.LED_Green_ON_button.Location = new System.Drawing.Point(12, 12);
            this.LED_Green_ON_button.Name = "LED_Green_ON_button";
            this.LED_Green_ON_button.Size = new System.Drawing.Size(119, 68);
            this.LED_Green_ON_button.TabIndex = 2;
            this.LED_Green_ON_button.Text = "Green ON";
            this.LED_Green_ON_button.UseVisualStyleBackColor = true;
            this.LED_Green_ON_button.Click += new System.EventHandler(this.LED_Green_ON_button_Click);
            // 
            // LED_Green_OFF_button
            // 
            this.LED_Green_OFF_button.Location = new System.Drawing.Point(12, 86);
            this.LED_Green_OFF_button.Name = "LED_Green_OFF_button";
            this.LED_Green_OFF_button.Size = new System.Drawing.Size(119, 68);
            this.LED_Green_OFF_button.TabIndex = 3;
            this.LED_Green_OFF_button.Text = "Green OFF";
            this.LED_Green_OFF_button.UseVisualStyleBackColor = true;
            this.LED_Green_OFF_button.Click += new System.EventHandler(this.LED_Green_OFF_button_Click);
            // 
            // LED_RED_ON_button
            // 
            this.LED_RED_ON_button.Location = new System.Drawing.Point(137, 12);
            this.LED_RED_ON_button.Name = "LED_RED_ON_button";
            this.LED_RED_ON_button.Size = new System.Drawing.Size(119, 68);
            this.LED_RED_ON_button.TabIndex = 4;
            this.LED_RED_ON_button.Text = "RED ON";
            this.LED_RED_ON_button.UseVisualStyleBackColor = true;
            this.LED_RED_ON_button.Click += new System.EventHandler(this.LED_RED_ON_button_Click);
            // 
            // LED_RED_OFF_button
            // 
            this.LED_RED_OFF_button.Location = new System.Drawing.Point(137, 86);
            this.LED_RED_OFF_button.Name = "LED_RED_OFF_button";
            this.LED_RED_OFF_button.Size = new System.Drawing.Size(119, 68);
            this.LED_RED_OFF_button.TabIndex = 5;
            this.LED_RED_OFF_button.Text = "RED OFF";
            this.LED_RED_OFF_button.UseVisualStyleBackColor = true;
            this.LED_RED_OFF_button.Click += new System.EventHandler(this.LED_RED_OFF_button_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(274, 211);
            this.Controls.Add(this.LED_RED_OFF_button);
            this.Controls.Add(this.LED_RED_ON_button);
            this.Controls.Add(this.LED_Green_OFF_button);
            this.Controls.Add(this.LED_Green_ON_button);
            this.Controls.Add(this.LED_RED_Status_label);
            this.Controls.Add(this.LED_Green_Status_label);
            this.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.MaximizeBox = false;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LedControlSample";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.Load += new System.EventHandler(this.Main_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer LED_Status_timer;
        private System.Windows.Forms.Label LED_Green_Status_label;
        private System.Windows.Forms.Label LED_RED_Status_label;
        private System.Windows.Forms.Button LED_Green_ON_button;
        private System.Windows.Forms.Button LED_Green_OFF_button;
        private System.Windows.Forms.Button LED_RED_ON_button;
        private System.Windows.Forms.Button LED_RED_OFF_button;
    }
}
