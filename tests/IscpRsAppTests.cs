/*
 * Drives ISCPApp and its dialogs through their controls and checks the results against what is
 * read back from the engine through IscpLogic, SymbologyConfigData and SnapshotConfigData. Each
 * test gets a new shown ISCPApp. Most tests first connect with the Connect button, since the
 * setup, snapshot and scan buttons stay disabled until then. Dialogs are handled inside
 * FormDriver.WithDialog callbacks, and these nest when one dialog opens another, as Snapshot opens
 * SnapshotSettings and SnapshotSettings opens the events screen. Saved values are always checked
 * through a new config object, so a test cannot pass on a form's own cached copy.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IscpRsApp_Net;
using Xunit;
using static Tests.FormDriver;

namespace Tests
{
    public class IscpRsAppTests : IDisposable
    {
        readonly ISCPApp app;

        public IscpRsAppTests()
        {
            // Both variables are cleared before the form is made, so a value left behind by an
            // earlier test cannot affect this one: the no-engine switch from the connect-failure
            // test, or the barcode file from the scan test.
            Environment.SetEnvironmentVariable("ISDC_NO_ENGINE", null);
            Environment.SetEnvironmentVariable("ISDC_BARCODE_FILE", null);
            app = new ISCPApp();
            app.Show();
        }

        public void Dispose()
        {
            // IscpLogic is reached through GetInstance in every test, so a connection that stays
            // open would carry into the next test; it is closed before the form is disposed.
            IscpLogic.GetInstance().DisconnectSerialPort();
            app.Dispose();
        }

        void Connect()
        {
            Click(app, "btnSerialConnect");
            // Guards every test that depends on the connection, so a failed connect shows up here
            // rather than as a disabled-button failure later.
            Assert.True(IscpLogic.GetInstance().IsConnected);
        }

        bool[] ButtonsEnabled()
        {
            // The order here fixes the meaning of each position in the expected arrays: connect,
            // port setup, disconnect, scanner setup, snapshot, soft trigger.
            return new[] { "btnSerialConnect", "btnSerialSetup", "btnSerialDisconnect", "btnSymbologySetup", "btnSnapshot", "btnSoftTrigger" }
                .Select(name => Find<Button>(app, name).Enabled).ToArray();
        }

        static SnapshotConfig EngineSnapshotConfig()
        {
            // Reads the current configuration from the engine into a new object, so values saved
            // by a dialog are checked as the engine holds them, not as the dialog holds them.
            SnapshotConfigData data = new SnapshotConfigData(true);
            data.GetCurrentSnapShotConfiguration();
            return data.Current;
        }

        [Fact]
        public void StartShowsTheLogoWithOnlyConnectAndPortSetupEnabled()
        {
            Assert.NotNull(Find<PictureBox>(app, "pictureBox1").Image);
            Assert.Equal(new[] { true, true, false, false, false, false }, ButtonsEnabled());
        }

        [Fact]
        public void ConnectEnablesTheButtonsAndDisconnectTurnsThemBack()
        {
            Connect();
            // Once connected, only Connect is disabled and the other five buttons are enabled.
            Assert.Equal(new[] { false, true, true, true, true, true }, ButtonsEnabled());

            Click(app, "btnSerialDisconnect");

            Assert.False(IscpLogic.GetInstance().IsConnected);
            Assert.Equal(new[] { true, true, false, false, false, false }, ButtonsEnabled());
        }

        [Fact]
        public void ConnectFailsWhenTheEngineCannotBeReached()
        {
            // With this variable set, the connect attempt is expected to fail and IsConnected to
            // stay false. The constructor clears it again for the next test.
            Environment.SetEnvironmentVariable("ISDC_NO_ENGINE", "1");

            IscpLogic.GetInstance().ConnectSerialPort();

            Assert.False(IscpLogic.GetInstance().IsConnected);
        }

        [Fact]
        public void LogoOpensAbout()
        {
            PictureBox logo = Find<PictureBox>(app, "pictureBox1");
            // PictureBox has no PerformClick, so the protected Control.OnClick is called through
            // reflection to raise the logo's Click event.
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            WithDialog<ISCPAbout>(() => onClick.Invoke(logo, new object[] { EventArgs.Empty }), about => { });
        }

        [Fact]
        public void ScannerSetupShowsTheEngineStatesAndSaveWritesEveryState()
        {
            Connect();
            // Puts a known state into the engine before the dialog opens: Aztec on, Code39 off and
            // QR off. The dialog must then show exactly these states.
            SymbologyConfigData before = new SymbologyConfigData();
            before.ReadSymbologyEnableStates();
            before.AztecEnabled = true;
            before.Code39Enabled = false;
            before.QRCodeEnabled = false;
            before.UpdateSymbologyEnableStates();

            WithDialog<SymbologyConfig>(() => Click(app, "btnSymbologySetup"), setup =>
            {
                Assert.True(Find<CheckBox>(setup, "chkAztec").Checked);
                Assert.False(Find<CheckBox>(setup, "chkCode39").Checked);
                // CheckState, as a tap sets it: Mono raises CheckStateChanged for it, not for Checked.
                Find<CheckBox>(setup, "chkCode39").CheckState = CheckState.Checked;
                Find<CheckBox>(setup, "chkQRCode").CheckState = CheckState.Checked;
                Click(setup, "btnSave");
                Click(setup, "btnDone");
                // Done after Save hides the dialog without a prompt, because no edit is left
                // unsaved. No prompt handler runs in this test.
                Assert.False(setup.Visible);
            });

            SymbologyConfigData after = new SymbologyConfigData();
            after.ReadSymbologyEnableStates();
            Assert.True(after.Code39Enabled);
            Assert.True(after.QRCodeEnabled);
            Assert.True(after.AztecEnabled);
            // PDF417 is never touched here, so an unchanged value shows that Save writes back what
            // it read and not a default.
            Assert.Equal(before.PDF417Enabled, after.PDF417Enabled);
        }

        [Fact]
        public void ScannerSetupDoneDiscardsEditsAfterAskingAndOpensAgainUnchanged()
        {
            Connect();
            int prompts = 0;
            using (AnswerPrompts(f => f.Text == "Unsaved Changes", prompt =>
            {
                prompts++;
                // Yes is the answer that discards, so the flipped BPO box must go back to its
                // earlier value.
                prompt.Controls.OfType<Button>().First(b => b.Text.Contains("Yes")).PerformClick();
            }))
            {
                WithDialog<SymbologyConfig>(() => Click(app, "btnSymbologySetup"), setup =>
                {
                    CheckBox box = Find<CheckBox>(setup, "chkBPO");
                    bool bpo = box.Checked;
                    // Flips the box whatever its current state is, so the edit is always a real
                    // change.
                    box.CheckState = bpo ? CheckState.Unchecked : CheckState.Checked;
                    Click(setup, "btnDone");
                    Assert.False(setup.Visible);
                    Assert.Equal(bpo, box.Checked);
                });
                // Exactly one prompt: it comes from the Done with an unsaved edit, and no other
                // prompt is raised.
                Assert.Equal(1, prompts);

                // ISCPApp shows the same SymbologyConfig again: nothing edited, so Done closes without asking.
                WithDialog<SymbologyConfig>(() => Click(app, "btnSymbologySetup"), setup =>
                {
                    Click(setup, "btnDone");
                    Assert.False(setup.Visible);
                });
                Assert.Equal(1, prompts);
            }
        }

        [Fact]
        public void EverySymbologyStateSavedIsReadBack()
        {
            Connect();
            // The count pins the set of bool properties, so a flag that is added or removed
            // changes this number and fails the test.
            PropertyInfo[] flags = typeof(SymbologyConfigData).GetProperties().Where(p => p.PropertyType == typeof(bool)).ToArray();
            Assert.Equal(30, flags.Length);
            // Saving all true and then all false means a flag that is never written or never read
            // passes at most one of the two passes and fails the other.
            foreach (bool state in new[] { true, false })
            {
                SymbologyConfigData saved = new SymbologyConfigData();
                foreach (PropertyInfo flag in flags) flag.SetValue(saved, state);
                saved.UpdateSymbologyEnableStates();

                SymbologyConfigData read = new SymbologyConfigData();
                read.ReadSymbologyEnableStates();
                // The flag's name is given as the message, so a failure names the symbology that
                // did not round-trip.
                Assert.All(flags, flag => Assert.True(state == (bool)flag.GetValue(read), flag.Name));
            }
        }

        [Fact]
        public void ScanListsEachDecodedBarcodeClearEmptiesAndSendSendsTheRawCommand()
        {
            // Two lines of decode data, given through ISDC_BARCODE_FILE before connecting. Each
            // scan is expected to yield the next line.
            string codes = Path.GetTempFileName();
            File.WriteAllLines(codes, new[] { "ABC-123", "4006381333931" });
            Environment.SetEnvironmentVariable("ISDC_BARCODE_FILE", codes);
            Connect();

            WithDialog<Scan>(() => Click(app, "btnSoftTrigger"), scan =>
            {
                ListBox list = scan.lstScanDecodeList;
                Label status = Find<Label>(scan, "lblStatusValue");
                TextBox command = Find<TextBox>(scan, "txtRawCommand");
                Click(scan, "btnScan");
                // Decodes reach the list through the message loop rather than during the click, so
                // the loop is pumped until each entry appears.
                PumpUntil(() => list.Items.Count == 1);
                Click(scan, "btnScan");
                PumpUntil(() => list.Items.Count == 2);
                Assert.Equal(new object[] { "ABC-123", "4006381333931" }, list.Items.Cast<object>());

                command.Text = "20 40 01";
                Click(scan, "btnSend");
                PumpUntil(() => list.Items.Count == 3);
                // The raw command's decode is expected to be ABC-123 again: after the two lines,
                // the source starts over at the first one.
                Assert.Equal("ABC-123", list.Items[2]);
                Assert.Equal("Command sent", status.Text);

                Click(scan, "btnClearList");
                Assert.Empty(list.Items);
                // Clear List empties the command box and the status label as well as the list.
                Assert.Equal("", command.Text);
                Assert.Equal("", status.Text);

                // 4G is not a hexadecimal byte, so the command is rejected with an Invalid command
                // status.
                command.Text = "20 4G";
                Click(scan, "btnSend");
                Assert.StartsWith("Invalid command", status.Text);
                // With the port closed, a valid command is expected to report Command failed
                // instead.
                IscpLogic.GetInstance().DisconnectSerialPort();
                command.Text = "20 40 01";
                Click(scan, "btnSend");
                Assert.Equal("Command failed", status.Text);
            });
        }

        [Fact]
        public void SnapshotShowsAnImageOfTheConfiguredSizeAndConfigSaveChangesIt()
        {
            Connect();
            WithDialog<Snapshot>(() => Click(app, "btnSnapshot"), snapshot =>
            {
                PictureBox picture = Find<PictureBox>(snapshot, "picImage");
                SnapshotConfig engine = EngineSnapshotConfig();
                Click(snapshot, "btnSnapshot");
                // The first snapshot must match the width and height the engine reports for its
                // current size.
                Assert.Equal(new System.Drawing.Size(engine.Width, engine.Height), picture.Image.Size);

                WithDialog<SnapshotSettings>(() => Click(snapshot, "btnConfig"), settings =>
                {
                    ComboBox size = Find<ComboBox>(settings, "cmbSize");
                    Assert.Equal(engine.ImageSize, ((SizeConfig)size.SelectedItem).ImageSize);
                    // Index 3 is expected to be QVGA, which gives the 160 by 120 image checked
                    // below and the name checked in the next dialog.
                    size.SelectedIndex = 3;
                    Click(settings, "btnSave");
                });
                Click(snapshot, "btnSnapshot");
                Assert.Equal(new System.Drawing.Size(160, 120), picture.Image.Size);

                WithDialog<SnapshotSettings>(() => Click(snapshot, "btnConfig"), settings =>
                    Assert.Equal("QVGA", ((SizeConfig)Find<ComboBox>(settings, "cmbSize").SelectedItem).Name));
            });
        }

        [Fact]
        public void SnapshotSettingsSavedAreReadBackFromTheEngine()
        {
            Connect();
            WithDialog<Snapshot>(() => Click(app, "btnSnapshot"), snapshot =>
            {
                // Each pass saves a custom size of 200 plus the resolution index by 100. The width
                // differs on every pass, so a stale value from an earlier pass fails.
                foreach (int resolution in new[] { 0, 1, 2, 3 })
                {
                    WithDialog<SnapshotSettings>(() => Click(snapshot, "btnConfig"), settings =>
                    {
                        Find<ComboBox>(settings, "cmbSize").SelectedIndex = 5;
                        Find<NumericUpDown>(settings, "numWidth").Value = 200 + resolution;
                        Find<NumericUpDown>(settings, "numHeight").Value = 100;
                        // On the first pass the offset index is 1, expected to be UpperLeft. There
                        // the X and Y values of 10 and 20 are expected to read back as 0, for
                        // example X 0 and Y 0 rather than 10 and 20. Every later pass uses index
                        // 2, Custom, which keeps them.
                        Find<ComboBox>(settings, "cmbOffset").SelectedIndex = resolution == 0 ? 1 : 2;
                        Find<NumericUpDown>(settings, "numXOffset").Value = 10;
                        Find<NumericUpDown>(settings, "numYOffset").Value = 20;
                        Find<ComboBox>(settings, "cmbResolution").SelectedIndex = resolution;
                        Find<ComboBox>(settings, "cmbCompression").SelectedIndex = 0;
                        Find<NumericUpDown>(settings, "numQuality").Value = 50;
                        Click(settings, "btnSave");
                    });

                    SnapshotConfig engine = EngineSnapshotConfig();
                    Assert.Equal(ImageSize.Custom, engine.ImageSize);
                    Assert.Equal(200 + resolution, engine.Width);
                    Assert.Equal(100, engine.Height);
                    Assert.Equal(resolution == 0 ? Offset.UpperLeft : Offset.Custom, engine.Offset);
                    Assert.Equal(resolution == 0 ? 0 : 10, engine.XOffset);
                    Assert.Equal(resolution == 0 ? 0 : 20, engine.YOffset);
                    Assert.Equal((Resolution)resolution, engine.Resolution);
                    Assert.Equal(Compression.None, engine.Compression);
                    Assert.Equal(50, engine.Quality);
                }

                WithDialog<SnapshotSettings>(() => Click(snapshot, "btnConfig"), settings =>
                {
                    // Size index 2 is expected to be HalfVGA, offset index 0 Centered and
                    // compression index 1 JPEG, as asserted below.
                    Find<ComboBox>(settings, "cmbSize").SelectedIndex = 2;
                    Find<ComboBox>(settings, "cmbOffset").SelectedIndex = 0;
                    Find<ComboBox>(settings, "cmbCompression").SelectedIndex = 1;
                    Click(settings, "btnSave");
                });
                SnapshotConfig centred = EngineSnapshotConfig();
                Assert.Equal(ImageSize.HalfVGA, centred.ImageSize);
                Assert.Equal(Offset.Centered, centred.Offset);
                Assert.Equal(Compression.JPEG, centred.Compression);
            });
        }

        [Fact]
        public void EventsScreenSaveWritesTheSettingsAndDoneDoesNot()
        {
            Connect();
            WithDialog<Snapshot>(() => Click(app, "btnSnapshot"), snapshot =>
                WithDialog<SnapshotSettings>(() => Click(snapshot, "btnConfig"), settings =>
                {
                    // False comes first, so each setting changes on both passes and all of them
                    // end true, which the Done check below relies on.
                    foreach (bool state in new[] { false, true })
                    {
                        WithDialog<SnapshotEventsAndNotifications>(() => Click(settings, "btnEvents"), events =>
                        {
                            // Index 2 is expected to map to TriggerPressed and index 3 to
                            // TriggerReleased.
                            Find<ComboBox>(events, "cmbEvents").SelectedIndex = state ? 2 : 3;
                            Find<CheckBox>(events, "chkSynchronous").Checked = state;
                            Find<CheckBox>(events, "chkEvtNotifications").Checked = state;
                            Find<CheckBox>(events, "chkUnsuccessfulDecode").Checked = state;
                            Click(events, "btnSave");
                        });
                        SnapshotConfig engine = EngineSnapshotConfig();
                        Assert.Equal(state ? SnapshotEventType.TriggerPressed : SnapshotEventType.TriggerReleased, engine.EventType);
                        Assert.Equal(state, engine.IsSynchronous);
                        Assert.Equal(state, engine.NotificationsEnabled);
                        Assert.Equal(state, engine.UnsuccessfulDecodeEnabled);
                    }

                    WithDialog<SnapshotEventsAndNotifications>(() => Click(settings, "btnEvents"), events =>
                    {
                        Assert.True(Find<CheckBox>(events, "chkSynchronous").Checked);
                        Find<CheckBox>(events, "chkSynchronous").Checked = false;
                        Click(events, "btnDone");
                    });
                    // Done after an edit writes nothing: the engine still reports synchronous as
                    // true from the last saved pass.
                    Assert.True(EngineSnapshotConfig().IsSynchronous);
                }));
        }
    }
}
