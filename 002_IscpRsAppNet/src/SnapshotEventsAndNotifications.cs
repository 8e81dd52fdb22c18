namespace IscpRsApp_Net {
    using System;
    using System.Drawing;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// GUI logic for the snapshot event notification dialog
    /// </summary>
    public class SnapshotEventsAndNotifications : System.Windows.Forms.Form
    {
        //GUI Controls
        private System.Windows.Forms.MainMenu mainMenu1;
        /// <summary>
        /// Items are EventsConfig objects, and both SetEventSelection and btnSave_Click cast them
        /// back to that type.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbEvents;
        private System.Windows.Forms.Label lblEvents;
        private System.Windows.Forms.CheckBox chkSynchronous;
        private System.Windows.Forms.CheckBox chkEvtNotifications;
        private System.Windows.Forms.CheckBox chkUnsuccessfulDecode;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDone;
        private System.ComponentModel.IContainer components = null;

        //Snapshot configuration
        private SnapshotConfigData m_SnapshotConfigData = null;

        /// <summary>
        /// Initializes this form, makes a class-level reference to the snapshot
        /// configuration and populates the events list using the snapshot configuration
        /// data.
        /// </summary>
        /// <param name="snapshotConfig">Snapshot configuration data</param>
        public SnapshotEventsAndNotifications(SnapshotConfigData snapshotConfig)
        {
            //Make the class-level snapshot configuration data reference
            m_SnapshotConfigData = snapshotConfig;

            //Initialize the visual components of this form
            InitializeComponent();

            //Purpulate the list of events
            PopulateEventList(snapshotConfig.Events);

            //Set the event selection from the snapshot config data
            SetEventSelection(snapshotConfig.Current.EventType);

            //Set the event notifications checkbox
            chkEvtNotifications.Checked = snapshotConfig.Current.NotificationsEnabled;

            //Set the synchronous checkbox
            chkSynchronous.Checked = snapshotConfig.Current.IsSynchronous;

            //Set the unsuccessful decode checkbox
            chkUnsuccessfulDecode.Checked = snapshotConfig.Current.UnsuccessfulDecodeEnabled;
        }

        /// <summary>
        /// Populates the event list drop down
        /// </summary>
        /// <param name="events">Array list of events</param>
        private void PopulateEventList(ArrayList events)
        {
            //Populate the event combobox with all available event configurations
            if(events != null)
            {
                // A null list leaves the combo box empty, and then no event can be selected.
                int nItemCount = events.Count;
                for(int nCount=0; nCount<nItemCount;nCount++)
                    cmbEvents.Items.Add(events[nCount]);
            }
        }

        /// <summary>
        /// Sets the event selection to the current configuration
        /// </summary>
        /// <param name="eventType">Event type of the current configuration</param>
        private void SetEventSelection(SnapshotEventType eventType)
        {
            //Set the event selection to the current event selection type; iterate
            //through the events combo box items and select the item that matches 
            //the event value that is require for this configuration
            int nItemCount = cmbEvents.Items.Count;
            EventsConfig evtConfig;
            // The loop does not stop at the first match, so the last matching item wins. With no
            // match, nothing is selected.
            for(int nCount=0; nCount<nItemCount; nCount++)
            {
                evtConfig = (EventsConfig)cmbEvents.Items[nCount];
                if(evtConfig.EventValue == eventType)
                    cmbEvents.SelectedItem = evtConfig;
            }
        }

        /// <summary>
        /// Closes the snapshot configuration form discarding the changes
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Parameter associated with this event</param>
        private void btnDone_Click(object sender, System.EventArgs e)
        {
            // The form closes without sending anything or touching the stored configuration.
            Close();
        }

        /// <summary>
        /// Stores the current configuration
        /// </summary>
        /// <param name="sender">Object sending this event</param>
        /// <param name="e">Parameter associated with this event</param>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // This requires a selected item. With no selection the cast yields null, and reading
            // EventValue throws.
            EventsConfig evtConfig = (EventsConfig)cmbEvents.SelectedItem;
            //Get the current checkbox selections
            bool bSynchronous = chkSynchronous.Checked;
            bool bEvtNotifications = chkEvtNotifications.Checked;
            bool bUnsuccessfulDecode = chkUnsuccessfulDecode.Checked;

            // Changes go into this value and are assigned back to Current at the end.
            SnapshotConfig snapshotConfig = m_SnapshotConfigData.Current;

            // The fourth byte holds the event code. It stays 0x00 for any event type not listed
            // below.
            byte[] tlvCommandBundle = { (byte)'j', 0xB0,
                                      0x00,
                                      0x00}; //none
            // Codes: None=0x00, TriggerPressed=0x01, TriggerReleased=0x02, SuccessfulDecode=0x04
            // and TriggerReleasedAndSuccessfulDecode=0x06. These must stay in step with the switch
            // below.
            if(evtConfig.EventValue == SnapshotEventType.None)
                tlvCommandBundle[3] = 0x00;
            //Event type is SuccessfulDecode
            else if(evtConfig.EventValue == SnapshotEventType.SuccessfulDecode)
                tlvCommandBundle[3] = 0x04;
            //Event type is TriggerPressed
            else if(evtConfig.EventValue == SnapshotEventType.TriggerPressed)
                tlvCommandBundle[3] = 0x01;
            //Event type is TriggerReleased
            else if(evtConfig.EventValue == SnapshotEventType.TriggerReleased)
                tlvCommandBundle[3] = 0x02;
            //Event type is TriggerReleasedAndSuccessfulDecode
            else if(evtConfig.EventValue ==
                SnapshotEventType.TriggerReleasedAndSuccessfulDecode)
                tlvCommandBundle[3] = 0x06;
            byte[] recBuf = null;
            uint recLth = 0;
            
             // The setup write is sent before the stored configuration is updated, and its reply
             // is not checked.
             IscpLogic.GetInstance().SendCommand(tlvCommandBundle,
                        CommandType.SetupWriteCommand, ref recBuf, ref recLth);
            //Store the event configuration type
            switch(tlvCommandBundle[3])
            {
                case 0x00:
                    snapshotConfig.EventType = SnapshotEventType.None;
                    break;

                case 0x01:
                    snapshotConfig.EventType = SnapshotEventType.TriggerPressed;
                    break;

                case 0x02:
                    snapshotConfig.EventType = SnapshotEventType.TriggerReleased;
                    break;

                case 0x04:
                    snapshotConfig.EventType = SnapshotEventType.SuccessfulDecode;
                    break;

                case 0x06:
                    snapshotConfig.EventType =
                        SnapshotEventType.TriggerReleasedAndSuccessfulDecode;
                    break;
            }

            //Save the synchronous selection
            byte[] synchronousCommand = new byte[] { (byte)'j', (byte)'q',
                                     (bSynchronous == true) ? (byte)0x01 : (byte)0x00};

             IscpLogic.GetInstance().SendCommand(synchronousCommand,
                        CommandType.SetupWriteCommand, ref recBuf, ref recLth);
            //Store the synchronous selection
            if(bSynchronous)
                snapshotConfig.IsSynchronous = true;
            else
                snapshotConfig.IsSynchronous = false;

            //Enable/disable event notifications
            byte[] evtNotification = new byte[] {  (byte)'j',
                                            (byte)'X',
                (bEvtNotifications == true) ? (byte)0x01 : (byte)0x00};
              IscpLogic.GetInstance().SendCommand(evtNotification,
                        CommandType.SetupWriteCommand, ref recBuf, ref recLth);
            if(bEvtNotifications)
                snapshotConfig.NotificationsEnabled = true;
            else
                snapshotConfig.NotificationsEnabled = false;

            //Enable/disable unsuccessful decode
            byte[] unsuccessfulDecodeCommand = new byte[] { (byte)'s', (byte)'F',
                (bUnsuccessfulDecode == true) ? (byte)0x01 : (byte)0x00};

             IscpLogic.GetInstance().SendCommand(unsuccessfulDecodeCommand,
                        CommandType.SetupWriteCommand, ref recBuf, ref recLth);
            if(bUnsuccessfulDecode)
                snapshotConfig.UnsuccessfulDecodeEnabled = true;
            else
                snapshotConfig.UnsuccessfulDecodeEnabled = false;

            //Store the current configuration
            m_SnapshotConfigData.Current = snapshotConfig;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion
        #region Generated graphical user interface code
        /// <summary>
        /// Initializes the event notification screen
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.cmbEvents = new System.Windows.Forms.ComboBox();
            this.lblEvents = new System.Windows.Forms.Label();
            this.chkSynchronous = new System.Windows.Forms.CheckBox();
            this.chkEvtNotifications = new System.Windows.Forms.CheckBox();
            this.chkUnsuccessfulDecode = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.cmbEvents.Location = new System.Drawing.Point(70, 19);
            this.cmbEvents.Name = "cmbEvents";
            this.cmbEvents.Size = new System.Drawing.Size(167, 22);
            this.cmbEvents.TabIndex = 0;

            this.lblEvents.Location = new System.Drawing.Point(4, 19);
            this.lblEvents.Name = "lblEvents";
            this.lblEvents.Size = new System.Drawing.Size(60, 20);
            this.lblEvents.Text = "Events:";
            this.lblEvents.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.chkSynchronous.Location = new System.Drawing.Point(70, 48);
            this.chkSynchronous.Name = "chkSynchronous";
            this.chkSynchronous.Size = new System.Drawing.Size(167, 20);
            this.chkSynchronous.TabIndex = 2;
            this.chkSynchronous.Text = "Synchronous";

            this.chkEvtNotifications.Location = new System.Drawing.Point(70, 74);
            this.chkEvtNotifications.Name = "chkEvtNotifications";
            this.chkEvtNotifications.Size = new System.Drawing.Size(167, 20);
            this.chkEvtNotifications.TabIndex = 2;
            this.chkEvtNotifications.Text = "Event Notifications";

            this.chkUnsuccessfulDecode.Location = new System.Drawing.Point(70, 100);
            this.chkUnsuccessfulDecode.Name = "chkUnsuccessfulDecode";
            this.chkUnsuccessfulDecode.Size = new System.Drawing.Size(167, 20);
            this.chkUnsuccessfulDecode.TabIndex = 2;
            this.chkUnsuccessfulDecode.Text = "Unsuccessful Decode";

            this.btnSave.Location = new System.Drawing.Point(171, 215);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(66, 50);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);

            this.btnDone.Location = new System.Drawing.Point(3, 215);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(66, 50);
            this.btnDone.TabIndex = 3;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkUnsuccessfulDecode);
            this.Controls.Add(this.chkEvtNotifications);
            this.Controls.Add(this.chkSynchronous);
            this.Controls.Add(this.lblEvents);
            this.Controls.Add(this.cmbEvents);
            this.Menu = this.mainMenu1;
            this.Name = "SnapshotEventsAndNotifications";
            this.Text = "Snapshot Events";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
