/*
 * Runs the installer wizard from the platform choice on Form1, through the package page
 * PeripheralForm, to CompleteForm. Each test starts from a new shown Form1, and Next selects a
 * platform and moves to its package page. The tests check the lists built for each platform, the
 * All box, installing the ticked packages into a temporary current directory, the stop when a
 * package fails to install, and Back, Exit and Finish, which close forms in their own ways.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iCS_Peripheral_Integration_Kit;
using Xunit;
using static Tests.FormDriver;

namespace Tests
{
    public class PeripheralIntegrationKitTests : IDisposable
    {
        /// <summary>
        /// A new Form1 is made for each test, because Finish and Exit dispose it.
        /// </summary>
        readonly Form1 form1 = new Form1();

        public PeripheralIntegrationKitTests()
        {
            form1.Show();
        }

        public void Dispose()
        {
            // Pages and dialogs opened by the wizard are not held by the test, so every open form
            // is disposed. The collection is copied first, because disposing a form removes it
            // from OpenForms.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
        }

        PeripheralForm Next(int platform)
        {
            Find<ComboBox>(form1, "comboBoxPlatform").SelectedIndex = platform;
            Click(form1, "buttonNext");
            // Single expects exactly one package page to be open, so a page left by an earlier
            // Next that was not closed by Back fails here.
            PeripheralForm page = Application.OpenForms.OfType<PeripheralForm>().Single();
            Application.DoEvents();
            return page;
        }

        static CheckBox[] Packages(PeripheralForm page)
        {
            // The All box sits in the same group as the packages, so it is left out.
            return Find<GroupBox>(page, "groupBox1").Controls.OfType<CheckBox>().Where(c => c.Name != "checkBoxAll").ToArray();
        }

        [Fact]
        public void StartChoosesUsc360AndThePlatformChoiceSetsBothFields()
        {
            // The wizard starts on index 2, USC-360. Selecting an index must update both the name
            // field and the index field.
            Assert.Equal("USC-360", form1.sSelectedPlatform);
            Assert.Equal(2, form1.iSelectedPlatform);

            Find<ComboBox>(form1, "comboBoxPlatform").SelectedIndex = 4;

            Assert.Equal("UTC-307", form1.sSelectedPlatform);
            Assert.Equal(4, form1.iSelectedPlatform);
        }

        [Fact]
        public void NextHidesForm1AndListsThePlatformsPackages()
        {
            PeripheralForm page = Next(4);

            Assert.False(form1.Visible);
            Assert.Equal("UTC-307", Find<Label>(page, "labelPlatform").Text);
            Assert.Equal(new[] {
                "RFID Reader driver (PN: UTC-300P-R70/R71E) V6.7",
                "RFID Reader SDK (PN: UTC-300P-R70/R71E) V21.1.7",
                "2D Barcode Scanner OPOS driver (PN: UTC-300P-B72E) V1.14.1.96",
                "2D Barcode Scanner SDK (PN: UTC-300P-B72E) V1.6",
                "LED Light Bar (PN: UTC-300P-L70E) V1.1" }, Packages(page).Select(c => c.Text));
        }

        [Fact]
        public void EveryPlatformIndexBuildsItsOwnList()
        {
            // Counts and names are listed in combo index order, so index 4 is UTC-307 with 5
            // packages and index 8 is UBX with 2.
            int[] counts = { 9, 9, 10, 5, 5, 5, 5, 5, 2 };
            string[] names = { "UPOS-211", "USC-250", "USC-360", "UTC-100", "UTC-307", "UTC-315", "UTC-510", "UTC-500", "UBX" };
            for (int platform = 0; platform < counts.Length; platform++)
            {
                PeripheralForm page = Next(platform);
                Assert.Equal(names[platform], Find<Label>(page, "labelPlatform").Text);
                Assert.Equal(counts[platform], Packages(page).Length);
                // Back closes the page, so the next Next again finds a single page.
                Click(page, "buttonBack");
            }
        }

        [Fact]
        public void AllFollowsThePackages()
        {
            PeripheralForm page = Next(4);
            CheckBox all = Find<CheckBox>(page, "checkBoxAll");
            CheckBox[] packages = Packages(page);

            all.Checked = true;
            Assert.All(packages, c => Assert.True(c.Checked));
            all.Checked = false;
            Assert.All(packages, c => Assert.False(c.Checked));

            // Ticking four of the five packages leaves All unticked. Ticking the fifth ticks All
            // without touching the packages.
            foreach (CheckBox c in packages.Take(4)) c.Checked = true;
            Assert.False(all.Checked);
            packages[4].Checked = true;
            Assert.True(all.Checked);

            // Unticking one package clears All but leaves the other four ticked, so All follows
            // the packages without driving them back.
            packages[1].Checked = false;
            Assert.False(all.Checked);
            Assert.Equal(4, packages.Count(c => c.Checked));
        }

        [Fact]
        public void NextInstallsTheTickedPackagesAndCompleteFormEndsTheWizard()
        {
            string folder = Path.Combine(Path.GetTempPath(), "wizard-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            // Installing works under a new temporary current directory, so the files it unpacks do
            // not mix with those of other runs.
            Environment.CurrentDirectory = folder;
            PeripheralForm page = Next(4);
            CheckBox[] packages = Packages(page);
            packages[0].Checked = true;
            packages[1].Checked = true;
            packages[4].Checked = true;

            Click(page, "buttonNext");

            // While installing, the package group and Back are disabled.
            Assert.False(Find<GroupBox>(page, "groupBox1").Enabled);
            Assert.False(Find<Button>(page, "buttonBack").Enabled);
            PumpUntil(() => Application.OpenForms.OfType<CompleteForm>().Any(), 30000);
            Assert.Equal("100%", Find<Label>(page, "labelProgress").Text);
            Assert.Equal(100, Find<ProgressBar>(page, "progressBar1").Value);
            // The RFID SDK package is expected to have been unpacked beneath the temporary folder,
            // and the installer files it wrote to the start-up folder to have been removed.
            Assert.True(File.Exists(Path.Combine(folder, "C:", "Advantech", "iCS", "RFID SDK", "RFID_SDK", "readme.txt")));
            Assert.Empty(Directory.GetFiles(Application.StartupPath, "CP210xVCPInstaller_x64.*"));
            Assert.Empty(Directory.GetFiles(Application.StartupPath, "SDK_HF_V21_01_07.*"));

            CompleteForm complete = Application.OpenForms.OfType<CompleteForm>().Single();
            Click(complete, "buttonFinish");

            // Finish disposes all three forms of the wizard.
            Assert.True(complete.IsDisposed);
            Assert.True(page.IsDisposed);
            Assert.True(form1.IsDisposed);
        }

        [Fact]
        public void NextStopsAtAPackageThatFailsAndShowsTheErrorInsteadOfCompleting()
        {
            // A folder where the VFD driver's installer is written makes writing it fail.
            string blocked = Path.Combine(Application.StartupPath, "PL23XX_M_LogoDriver_Setup_40100_20230307.exe");
            Directory.CreateDirectory(blocked);
            try
            {
                PeripheralForm page = Next(2);
                Packages(page)[1].Checked = true;
                int prompts = 0;
                // A message box is the only modal form expected during install. It is counted and
                // closed so the failed install can go on.
                using (AnswerPrompts(f => f.Modal, prompt => { prompts++; prompt.Close(); }))
                {
                    Click(page, "buttonNext");
                    // Waits for the single error prompt and for Next to be enabled again, which
                    // shows that the install stopped.
                    PumpUntil(() => prompts == 1 && Find<Button>(page, "buttonNext").Enabled, 10000);
                }

                Assert.True(Find<GroupBox>(page, "groupBox1").Enabled);
                Assert.True(Find<Button>(page, "buttonBack").Enabled);
                Assert.True(Find<Button>(page, "buttonExit").Enabled);
                Assert.Empty(Application.OpenForms.OfType<CompleteForm>());
            }
            finally
            {
                // The blocking folder is removed even if the test fails, so later installs can
                // write that file.
                Directory.Delete(blocked);
            }
        }

        [Fact]
        public void BackReturnsToForm1AndNextBuildsTheListAfresh()
        {
            PeripheralForm page = Next(4);
            Packages(page)[0].Checked = true;

            Click(page, "buttonBack");

            // Back disposes the page and shows Form1 again.
            Assert.True(page.IsDisposed);
            Assert.True(form1.Visible);
            PeripheralForm again = Next(8);
            Assert.Equal(2, Packages(again).Length);
            // The new page for UBX has two packages and none of them ticked, so nothing carries
            // over from the earlier page.
            Assert.DoesNotContain(Packages(again), c => c.Checked);
        }

        [Fact]
        public void ExitClosesBothForms()
        {
            PeripheralForm page = Next(2);

            Click(page, "buttonExit");

            // Exit disposes both the page and Form1.
            Assert.True(page.IsDisposed);
            Assert.True(form1.IsDisposed);
        }
    }
}
