/*
 * Writes an installer or archive that is embedded as a resource into the application's startup
 * folder, then either runs it with the given arguments and waits for it, or unpacks it into a
 * folder, and deletes the temporary copy afterwards. ExtractFile picks the byte array and the file
 * extension from the resource name, and the extension decides between running and unpacking, so
 * sParam is command-line arguments for exe and msi files but a destination folder for zip files.
 * KillProcess and DeleteFile are separate helpers that end processes by name and remove a file
 * from the startup folder.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Diagnostics;
using System.Windows.Forms;

namespace iCS_Peripheral_Integration_Kit
{
    class ResourceManage
    {
        /// <summary>
        /// A name that matches no case leaves buff null, so nothing is written, run or deleted.
        /// </summary>
        public static void ExtractFile(String sName, String sParam)
        {
            byte[] buff = null;
            // Defaults to exe; three cases switch it to msi and one to zip, which turns on
            // unpacking instead of running.
            String sExeType = "exe";

            switch (sName)
            {
                case "PL23XX_M_LogoDriver_Setup_40100_20230307": buff = Properties.Resources.PL23XX_M_LogoDriver_Setup_40100_20230307; break;
                case "VFDset15utility": buff = Properties.Resources.VFDset15utility; break;
                case "SW10006_USB_COM_Driver": buff = Properties.Resources.SW10006_USB_COM_Driver; break;
                case "OPOS_Newland_Scanner_V1_2_0": buff = Properties.Resources.OPOS_Newland_Scanner_V1_2_0; sExeType = "msi"; break;
                case "EasySet_V1_2_31": buff = Properties.Resources.EasySet_V1_2_31; break;
                case "ADVANTECH_POS_Printer_Driver_v2_7_2_4": buff = Properties.Resources.ADVANTECH_POS_Printer_Driver_v2_7_2_4; break;
                case "ADVANTECHUtilitySetup_V1_0_0_4": buff = Properties.Resources.ADVANTECHUtilitySetup_V1_0_0_4; break;
                case "setup": buff = Properties.Resources.setup; break;
                case "CashDrawer_Driver_For_UPOS_211D": buff = Properties.Resources.CashDrawer_Driver_For_UPOS_211D; break;
                case "CashDrawer_Driver_V2_0_For_USC_365": buff = Properties.Resources.CashDrawer_Driver_V2_0_For_USC_365; break;
                case "Advantech_OPOS_Setup_v2_17": buff = Properties.Resources.Advantech_OPOS_Setup_v2_17; break;
                case "RFID_Configure_Setup_V1_5_R6_PSW00063": buff = Properties.Resources.RFID_Configure_Setup_V1_5_R6_PSW00063; sExeType = "msi"; break;
                case "ez100_setup": buff = Properties.Resources.ez100_setup; break;
                case "Honeywell_OPOS_Suite_V_1_14_1_96": buff = Properties.Resources.Honeywell_OPOS_Suite_V_1_14_1_96; break;
                case "Intermec_Scan_Engine_SDK__Version_1_6_": buff = Properties.Resources.Intermec_Scan_Engine_SDK__Version_1_6_; sExeType = "msi"; break;
                case "UTC_115H_Light_Bar_SDK_Sample_Setup_V1_2": buff = Properties.Resources.UTC_115H_Light_Bar_SDK_Sample_Setup_V1_2; break;
                case "CP210xVCPInstaller_x64": buff = Properties.Resources.CP210xVCPInstaller_x64; break;
                case "SDK_HF_V21_01_07": buff = Properties.Resources.SDK_HF_V21_01_07; sExeType = "zip"; break;
                case "UTC_3x_Light_Bar_SDK_Sample_Setup_V1_1": buff = Properties.Resources.UTC_3x_Light_Bar_SDK_Sample_Setup_V1_1; break;
                case "CashDrawer_Driver_V2_0_For_UBX_210H_FTDI4232": buff = Properties.Resources.CashDrawer_Driver_V2_0_For_UBX_210H_FTDI4232; break;
                case "USC_360_LedControl_SDK_Setup_V1_0_0_0": buff = Properties.Resources.USC_360_LedControl_SDK_Setup_V1_0_0_0; break;
            }

            if (buff != null)
            {
                // The temporary file is named after the resource, so "setup" becomes setup.exe in
                // the startup folder, and FileMode.Create overwrites any older copy.
                String filename = Application.StartupPath + "\\" + sName + "." + sExeType;
                FileStream fstream = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None, 20000, FileOptions.None);
                fstream.Write(buff, 0, buff.Length);
                fstream.Flush();
                fstream.Close();

                while (!File.Exists(filename)) { }

                if (sExeType == "zip")
                {
                    using (ZipArchive archive = ZipFile.Open(filename, ZipArchiveMode.Read))
                    {
                        foreach (ZipArchiveEntry entry in archive.Entries)
                        {
                            // Each entry name is joined to the destination folder and turned into
                            // an absolute path.
                            String destinationPath = Path.GetFullPath(Path.Combine(sParam, entry.FullName));
                            if (Path.GetFileName(destinationPath).Length == 0)
                                continue;

                            Directory.CreateDirectory(Path.GetDirectoryName(destinationPath));
                            // Passing true overwrites files that already exist at the destination.
                            entry.ExtractToFile(destinationPath, true);
                        }
                    }
                }
                else
                {
                    Process p = new Process
                    {
                        StartInfo =
                    {
                        FileName = filename,
                        Arguments = sParam
                    }
                    };

                    p.Start();
                    // Blocks the calling thread until the installer exits, so the delete below
                    // runs only after the installer has stopped using its file.
                    p.WaitForExit();
                    p.Dispose();
                }
                 
                // Removes the temporary copy after both running and unpacking.
                File.Delete(filename);
            }
        }

        /// <summary>
        /// Takes the process name without its extension, as GetProcessesByName expects; if no
        /// process matches, nothing happens.
        /// </summary>
        public static void KillProcess(String strProcess)
        {
            Process[] procs = Process.GetProcessesByName(strProcess);
            foreach (Process p in procs)
            {
                p.Kill();
                // Pauses one second after each kill, so three matching processes add about three
                // seconds.
                System.Threading.Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// The name is resolved against the startup folder; any exception is swallowed, so a locked
        /// file is silently left in place.
        /// </summary>
        public static void DeleteFile(String sName)
        {
            String strTemp = Application.StartupPath + "\\" + sName;
            try
            {
                if (File.Exists(strTemp)) File.Delete(strTemp);
            }
            catch { }
        }


    }
}
