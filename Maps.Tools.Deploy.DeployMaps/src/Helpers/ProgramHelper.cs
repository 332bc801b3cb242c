/*
 * Launches external installer and uninstaller processes, logs their output, and checks the Windows
 * Uninstall registry key to decide whether a product is present and how its version compares.
 * Uninstall reads the same keys as IsProductInstalled to pick msiexec or an InstallShield driver,
 * runs it through RunInstall and Execute, and then reads the registry again to confirm the result.
 * IsRunning is separate: it opens its own DeployLog session and closes it before returning, so it
 * ends any logging session open at that time.
 */
using Maps.LoggingService;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using Win32 = Microsoft.Win32;

namespace Maps.Tools.Deploy.DeployMaps.Helpers
{
    /// <summary>
    /// Stateless helpers; every method logs through DeployLog, which must be usable when they are
    /// called.
    /// </summary>
    public static class ProgramHelper
    {
        #region Private Consts
        /// <summary>
        /// Driver paths relative to the programFilesDir passed to Uninstall and joined with
        /// Path.Combine; one is chosen by matching the driver folder in the registered uninstall
        /// command.
        /// </summary>
        private const string iDriver7 = @"Common Files\InstallShield\Driver\7\Intel 32\IDriver.exe";
        private const string iDriver8 = @"Common Files\InstallShield\Driver\8\Intel 32\IDriver.exe";
        private const string iDriver1050 = @"Common Files\InstallShield\Driver\1050\Intel 32\IDriver.exe";
        #endregion

        /// <summary>
        /// Runs the specified maps program with the specified arguments.
        /// </summary>
        /// <param name="workingDir">Specify working directory. Leave null to use current directory.</param>
        /// <param name="shellExecute">Specify true to launch file in shell, or false to run via command line.</param>
        public static bool RunInstall(string fileName, string args, string productName, bool isFilePath = true, bool isUninstalling = false, string workingDir = null, bool shellExecute = false)
        {
            // Only the log wording depends on isUninstalling; the same Execute call runs in both
            // cases.
            DeployLog.Info(typeof(ProgramHelper), (isUninstalling ? "Uninstalling " : "Installing ") + productName + ".");

            // Execute
            int result = Execute(fileName, args, productName, isFilePath, workingDir, shellExecute);
            // Only exit code 0 counts as success, so the -1 Execute returns for a missing file is
            // a failure here.
            return result == 0;
        }

        /// <summary>
        /// Returns the process exit code, or -1 without starting anything when isFilePath is true
        /// and the file does not exist; with isFilePath false, a bare name such as "msiexec.exe" is
        /// passed to the process start without the check.
        /// </summary>
        public static int Execute(string fileName, string args, string productName, bool isFilePath = true, string workingDir = null, bool shellExecute = false)
        {
            // Check to make sure file exists
            if (isFilePath == false || File.Exists(fileName))
            {
                // Execute program
                Process process = new();
                ProcessStartInfo processStartInfo = new()
                {
                    CreateNoWindow = false,
                    UseShellExecute = shellExecute,
                    FileName = fileName,
                    Arguments = args,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                };

                // Left unset when null, so the child uses the default working directory.
                if (workingDir != null)
                    processStartInfo.WorkingDirectory = workingDir;

                process.StartInfo = processStartInfo;
                // Each redirected output line goes to the info log and each error line to the
                // error log, as they arrive.
                process.OutputDataReceived += (_, e) => DeployLog.Info(typeof(ProgramHelper), e.Data);
                process.ErrorDataReceived += (_, e) => DeployLog.Error(typeof(ProgramHelper), e.Data);

                // execute the application
                DeployLog.Info(typeof(ProgramHelper), "Executing: " + fileName + " " + args);
                process.Start();
                // The asynchronous readers can only begin after Start; the parameterless
                // WaitForExit also waits for the redirected streams to finish, so all output is
                // logged before ExitCode is read.
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                process.WaitForExit();
                return process.ExitCode;
            }
            else
            {
                DeployLog.Error(typeof(ProgramHelper), productName + " executable not found: " + fileName + ".");
                return -1;
            }
        }

        /// <summary>
        /// Returns whether the specified product is installed, and whether it is older, equal to, or newer than the specified version.
        /// </summary>
        public static int? IsProductInstalled(string productName, string productGuid, string productVersion, bool isRunning64Bits)
        {
            // Get installed version from registry
            string key = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\";
            string valueName = "DisplayVersion";
            string foundVersionString;

            DeployLog.Info(typeof(ProgramHelper), "Checking if " + productName + " is installed.");
            // The 32-bit registry view is searched first and the 64-bit view only when
            // isRunning64Bits is true; the value is read from the first view where it is found.
            if (RegistryHelper.IsRegistryKeyValueFound(key + productGuid, valueName, Win32.RegistryView.Registry32, out foundVersionString) || (isRunning64Bits && RegistryHelper.IsRegistryKeyValueFound(key + productGuid, valueName, Win32.RegistryView.Registry64, out foundVersionString)))
            {
                // Version parsing throws if either string is not in dotted numeric form.
                Version foundVersion = new(foundVersionString);
                Version productVersionNum = new(productVersion);

                // Sign of CompareTo gives the answer: found "1.2.0" against wanted "1.10" compares
                // minor parts 2 and 10, so the result is negative (installed is older); 0 means
                // equal, positive means newer.
                int result = foundVersion.CompareTo(productVersionNum);
                DeployLog.Info(typeof(ProgramHelper), productName + " is installed. It is version " + foundVersionString + ".");
                return result;
            }
            else
            {
                DeployLog.Info(typeof(ProgramHelper), productName + " is not installed.");
                // Null, rather than a number, means the product has no DisplayVersion under its
                // key in either searched view.
                return null;
            }
        }

        public static bool Uninstall(string productName, string productGuid, bool isRunning64Bits, string programFilesDir, string issFilePath)
        {
            string key = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\";
            string valueName = "DisplayVersion";
            string foundVersionString;
            // The view where the product was found is reused for the UninstallString lookups
            // below.
            Win32.RegistryView registryView;

            DeployLog.Info(typeof(ProgramHelper), "Checking if " + productName + " is installed.");
            if (RegistryHelper.IsRegistryKeyValueFound(key + productGuid, valueName, Win32.RegistryView.Registry32, out foundVersionString))
            {
                registryView = Win32.RegistryView.Registry32;
            }
            else if (isRunning64Bits && RegistryHelper.IsRegistryKeyValueFound(key + productGuid, valueName, Win32.RegistryView.Registry64, out foundVersionString))
            {
                registryView = Win32.RegistryView.Registry64;
            }
            else
            {
                DeployLog.Info(typeof(ProgramHelper), productName + " is not installed.");
                // A product that is not installed counts as successfully uninstalled.
                return true;
            }

            DeployLog.Info(typeof(ProgramHelper), productName + " is installed.");
            DeployLog.Info(typeof(ProgramHelper), "Removing previous version of " + productName + ".");
            string setupPath = "";
            string args = "";
            bool shellExecute = false;

            // for some reason the wine installer uses UninstallString instead of InstallShield_{KEY}
            if (RegistryHelper.IsRegistryKeyValueFound(key + productGuid, "UninstallString", registryView, out foundVersionString) && foundVersionString.Contains("MsiExec.exe"))
            {
                setupPath = "msiexec.exe";
                args = "/x " + productGuid + " /qb";

                // Passed positionally, shellExecute fills isFilePath and true fills
                // isUninstalling, so here the file-existence check is skipped for "msiexec.exe".
                if (RunInstall(setupPath, args, productName, shellExecute, true) == false)
                {
                    DeployLog.Info(typeof(ProgramHelper), "Failed to launch uninstall for " + productName + ".");
                    return false;
                }

                // remove registry key manually because the uninstall doesn't seem to for some reason
                if (RegistryHelper.IsRegistryKeyValueFound(key + "InstallShield_" + productGuid, "UninstallString", registryView, out string regVal))
                {
                    // Removed only after msiexec reported exit code 0.
                    RegistryHelper.DeleteSubKey(key + "InstallShield_" + productGuid, registryView); // need to delete InstallShield_ subkeys cause windows add/remove programs actually really fails because of the remaining key
                }
            }
            else if (RegistryHelper.IsRegistryKeyValueFound(key + "InstallShield_" + productGuid, "UninstallString", registryView, out foundVersionString))
            {
                if (foundVersionString.Contains(@"Driver\7"))
                {
                    setupPath = Path.Combine(programFilesDir, iDriver7);
                    args = "/M" + productGuid + " /s /f1\"" + issFilePath + "\"";
                    shellExecute = true;                    
                }
                else if (foundVersionString.Contains(@"Driver\8"))                
                {
                    setupPath = Path.Combine(programFilesDir, iDriver8);
                    args = "/M" + productGuid + " /s /f1\"" + issFilePath + "\"";
                    shellExecute = true;
                }
                else if (foundVersionString.Contains(@"Driver\1050"))
                {
                    setupPath = Path.Combine(programFilesDir, iDriver1050);
                    args = "/M" + productGuid + " /s /f1\"" + issFilePath + "\"";
                    shellExecute = true;
                }                
                else
                {
                    // Any other InstallShield command falls back to msiexec with the product GUID.
                    setupPath = "msiexec.exe";
                    args = " /x " + productGuid + " /qb";
                }

                // In the three driver branches shellExecute is true and lands in isFilePath, so
                // Execute checks that the driver file exists and returns -1 if it does not;
                // msiexec is run without that check.
                if (RunInstall(setupPath, args, productName, shellExecute, true) == false)
                {
                    DeployLog.Info(typeof(ProgramHelper), "Failed to launch uninstall for " + productName + ".");
                    return false;
                }
            }

            // check again to make sure it is uninstalled
            if (RegistryHelper.IsRegistryKeyValueFound(key + productGuid, valueName, Win32.RegistryView.Registry32, out foundVersionString) || (isRunning64Bits && RegistryHelper.IsRegistryKeyValueFound(key + productGuid, valueName, Win32.RegistryView.Registry64, out foundVersionString)))
            {
                DeployLog.Info(typeof(ProgramHelper), "Failed to uninstall " + productName + ".");
                return false;
            }
            else
            {
                DeployLog.Info(typeof(ProgramHelper), "Successfully uninstalled " + productName + ".");
                return true;
            }
        }

        public static bool IsRunning([MarshalAs(UnmanagedType.LPTStr)] string programExePath, [MarshalAs(UnmanagedType.LPTStr)] string logPath)
        {
            // Every ".log" in the path is replaced, so "C:\deploy.log" gives
            // "C:\deploy_IsRunning.log".
            DeployLog.Initialize(logPath.Replace(".log", "_IsRunning.log"));
            try
            {
                DeployLog.Info(typeof(ProgramHelper), "Checking if maps is running");
                var query = "SELECT ProcessId, ExecutablePath FROM Win32_Process";
                using var searcher = new ManagementObjectSearcher(query);
                using ManagementObjectCollection collection = searcher.Get();
                // WMI gives ProcessId as a boxed unsigned integer, so it is unboxed as uint before
                // the cast to int; the join keeps only processes present in both the Process list
                // and the WMI snapshot.
                var procs = Process.GetProcesses().Join(collection.Cast<ManagementObject>(), p => p.Id, mo => (int)(uint)mo["ProcessId"], (p, mo) => new { Process = p, Path = (string)mo["ExecutablePath"] });
                // Exact, case-sensitive string equality against the WMI path; processes whose path
                // WMI leaves null never match.
                var isRunning = procs.Any(x => x.Path == programExePath);
                DeployLog.Info(typeof(ProgramHelper), "Running : " + isRunning.ToString());
                return isRunning;
            }
            catch (Exception e)
            {
                DeployLog.Error(typeof(ProgramHelper), e.ToString());
                DeployLog.Info(typeof(ProgramHelper), "IsRunning aborted.");
                // Any failure in the query is logged and reported as not running.
                return false;
            }
            finally
            {
                // Runs on both paths, so the log session opened above is always closed before
                // returning.
                DeployLog.Close();
            }
        }
    }
}
