/*
 * Configures an installed Maps application on Windows and drives its licensing through public
 * static entry points. Each entry point opens the static DeployLog on a file derived from the
 * caller's log path and closes it in a finally block. ConfigureMaps runs a fixed chain of steps.
 * It imports registry values with reg.exe, deploys microscope configuration through DeployService,
 * clears file attributes, deletes old config files, creates folders that Authenticated Users can
 * fully control, and appends this application's entry to the licensing tool's Registration.log.
 * The licensing methods act only when RuntimePolicyHelper reports that the legacy runtime was
 * enabled. Otherwise they skip the work and report no result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using Maps.LoggingService;
using Maps.Tools.Deploy.DeployMaps;
using Maps.Tools.Deploy.DeployMaps.Helpers;
using Maps.Tools.Deploy.DeployMaps.Services;
using File = System.IO.File;
using Maps.Licensing;
using Maps.UsageTracking;




namespace Maps.Tools.Deploy.DeployMaps.InstallScripts
{
    /// <summary>
    /// Stateless holder of static installer steps. Everything it touches lives on disk, in the
    /// registry or in the shared DeployLog.
    /// </summary>
    public class MapsInstall_Configure
    {

        const string serverIp = "192.168.0.1";

        /// <summary>
        /// The same two addresses appear again as literals inside the argument string built in
        /// RegisterLicense.
        /// </summary>
        const string RENDARIO_LICENSE_SERVER = "http://licensing.example/software/licensing";
        const string BERGSON_LICENSE_SERVER = "http://automatic.bprotected.nl";
        /// <summary>
        /// Main function called to configure Maps.
        /// </summary>
        public static bool ConfigureMaps([MarshalAs(UnmanagedType.LPTStr)] string installDir, bool temPresent, bool phenomPresent, bool is64bitApp, int xtVersion, bool semInstall, bool isRunning64Bits, [MarshalAs(UnmanagedType.LPTStr)] string logPath, bool isViewer, bool iqmConfigure)
        {

            // Every occurrence of ".log" is replaced, so "C:\tmp\setup.log" becomes
            // "C:\tmp\setup_MapsInstall_Configure.log". A path without ".log" is used unchanged. A
            // null logPath throws here, before the try, so the caller receives that exception
            // instead of false.
            DeployLog.Initialize(logPath.Replace(".log", "_MapsInstall_Configure.log"));
            try
            {
                DeployLog.Info(typeof(MapsInstall_Configure), "Configuring Maps ...", "ConfigureMaps");
                // The steps run in this order and are not isolated from each other. The first one
                // that throws skips all later steps, and the catch turns the failure into a false
                // return.
                SetUpHealthMonitoringParameters(installDir);
                SetupMicroscopeConfigFiles(installDir, temPresent, phenomPresent, isViewer, semInstall, iqmConfigure);
                SetupMicroscopeSettings(installDir);
                SetupInstallationDirectory(installDir, is64bitApp, isRunning64Bits, temPresent);
              
                // WriteToRegistrationLog catches its own exceptions, so a problem with the
                // registration file does not make configuration fail.
                WriteToRegistrationLog();
                DeployLog.Info(typeof(MapsInstall_Configure), "Maps configuration finished.", "ConfigureMaps");
                return true;
            }
            catch (Exception ex)
            {
                DeployLog.Error(typeof(MapsInstall_Configure), "Maps configuration aborted.", ex, "ConfigureMaps");
                return false;
            }
            finally
            {
                // Runs on success and on failure, so the log file is closed before the boolean
                // result reaches the caller.
                DeployLog.Close();
            }
        }

        /// <summary>
        /// Imports MapsHealthMonitoring.reg from the install directory by running reg.exe hidden,
        /// and blocks until it exits.
        /// </summary>
        static void SetUpHealthMonitoringParameters(string installDir)
        {
            string registrationFile = Path.Combine(installDir, "MapsHealthMonitoring.reg");
            // Use .reg file registry with admintools
            Process process = new Process();
            try
            {
                process.StartInfo.FileName = "reg.exe";
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.UseShellExecute = false;
                // The "/reg:64" switch makes reg.exe write to the 64-bit registry view, whatever
                // the bitness of this process. The path is quoted so that install directories
                // containing spaces stay a single argument.
                var args = "import \"" + registrationFile + "\" " + "/reg:64";
                process.StartInfo.Arguments = args;
                process.Start();
                // The exit code is not read. A missing or rejected .reg file therefore does not
                // raise an exception, and configuration goes on.
                process.WaitForExit();
            }
            catch (Exception)
            {
                // Only a failure to start the process lands here. The exception is swallowed after
                // disposal, so ConfigureMaps continues.
                process.Dispose();
            }
        }


        /// <summary>
        /// Reports the license flags through out parameters. The return value only says whether an
        /// exception occurred. The success flag says whether the flags were actually read. If the
        /// legacy runtime is not enabled, the method returns true with success false and all flags
        /// false.
        /// </summary>
        public static bool TryGetLicenseState([MarshalAs(UnmanagedType.LPTStr)] string logPath,
            out bool isTrialLicense, out bool isExpired, out bool isRegistered, out bool isActivated, out bool success)
        {
            DeployLog.Initialize(logPath.Replace(".log", "_MapsInstall_LicenseState.log"));
            success = false;
            // All out values are reset first, so every early exit leaves them false rather than
            // unassigned.
            isActivated = isRegistered = isExpired = isTrialLicense = false;

            try
            {
                DeployLog.Info(typeof(MapsInstall_Configure), "Trying to retrieve licensing details...", "TryGetLicenseState");
                if (RuntimePolicyHelper.LegacyV2RuntimeEnabledSuccessfully)
                {
                    // Pass in a datafilehelper instance so that we don't use the configured in .config file.
                    LicenseService lm = new LicenseService(DeployLoggingService.Instance, null, null, false, true);//Checks only, doesn't start a trial, so we can pass null for the DataFileHelper
                    isTrialLicense = lm.IsTrialLicense;
                    isExpired = lm.IsExpired;
                    isRegistered = lm.IsRegistered;
                    // isActivated is taken from IsValid, not from a property named for activation.
                    isActivated = lm.IsValid;
                    success = true;
                }

                return true;
            }
            catch (Exception ex)
            {
                DeployLog.Error(typeof(MapsInstall_Configure), "An exception occurred while checking the license status", ex, "TryGetLicenseState");
                return false;
            }
            finally
            {
                // The outcome is logged from success, so a skipped check and an exception both
                // record "Could not retrieve licensing details."
                if (success)
                    DeployLog.Info(typeof(MapsInstall_Configure), "Successfully retrieved licensing detail", "TryGetLicenseState");
                else
                    DeployLog.Error(typeof(MapsInstall_Configure), "Could not retrieve licensing details.", null, "TryGetLicenseState");
                DeployLog.Close();
            }
        }

        /// <summary>
        /// Registers the application with the external licensing tool. It returns true only when
        /// the legacy runtime is enabled and RunInstall reports success. tempDir does not affect
        /// the result.
        /// </summary>
        public static bool RegisterLicense([MarshalAs(UnmanagedType.LPTStr)] string logPath, [MarshalAs(UnmanagedType.LPTStr)] string tempDir)
        {
            bool licensingRegisterResult = false;
            DeployLog.Initialize(logPath.Replace(".log", "_MapsInstall_License.log"));
            try
            {
                if (RuntimePolicyHelper.LegacyV2RuntimeEnabledSuccessfully)
                {
                    // Register software using license activation tool
                    var licenseActivationTool = GetLicenseActivationAppPath();
                    string iapCode = "XXXXX-XXXXX-XXXXX-XXXXX-XXXXX-XXXXX-XXXXX";
                    string applicationName = "Maps 3.0";
                   
                    // The licence management service is started before the tool runs, because the
                    // registration goes through it.
                    DeployMaps.Helpers.ServiceHelper.Start("LicenceManagementService");
                    // Builds the "/CP" command line with the code, the application name and the
                    // two licensing server addresses. Each value is wrapped in quotes because the
                    // name contains a space.
                    string args = "/CP /I \"" + iapCode + "\" /N \"" + applicationName + "\" /M \"http://licensing.example/software/licensing\" /A \"http://automatic.bprotected.nl\"";
                    licensingRegisterResult = ProgramHelper.RunInstall(licenseActivationTool, args, "PK Licensing registration", true, false, null, false);
                  

                }

                // Stays false when the runtime check fails, so the finally block logs a failed
                // registration even though nothing was attempted.
                return licensingRegisterResult;
            }
            catch (Exception ex)
            {
                DeployLog.Error(typeof(MapsInstall_Configure), "An exception occurred while registering license.", ex, "RegisterLicense");
                return false;
            }
            finally
            {
                if (licensingRegisterResult)
                    DeployLog.Info(typeof(MapsInstall_Configure), "License registration succeeded", "RegisterLicense");
                else
                    DeployLog.Error(typeof(MapsInstall_Configure), "License registration failed.", null, "RegisterLicense");
                DeployLog.Close();
            }
        }

        /// <summary>
        /// Same flow as RegisterLicense but with "/CA", passing only the code. It shares the
        /// "_MapsInstall_License.log" file name with the other license methods, so their log
        /// sessions write to the same derived path.
        /// </summary>
        public static bool ActivateLicense([MarshalAs(UnmanagedType.LPTStr)] string logPath, [MarshalAs(UnmanagedType.LPTStr)] string tempDir)
        {
            bool result = false;
            DeployLog.Initialize(logPath.Replace(".log", "_MapsInstall_License.log"));
            try
            {
                if (RuntimePolicyHelper.LegacyV2RuntimeEnabledSuccessfully)
                {
                    // Register software using license activation tool
                    var licenseActivationTool = GetLicenseActivationAppPath();
                    string iapCode = "XXXXX-XXXXX-XXXXX-XXXXX-XXXXX-XXXXX-XXXXX";
                    DeployMaps.Helpers.ServiceHelper.Start("LicenceManagementService");
                    // The trailing space inside the argument string is passed to the tool as is.
                    result = ProgramHelper.RunInstall(licenseActivationTool, "/CA /I \"" + iapCode + "\" ",
                        "PK Licensing activation", true, false, null, false);
                }
                return result;
            }
            catch (Exception ex)
            {
                DeployLog.Error(typeof(MapsInstall_Configure), "An exception occurred while activating license.", ex, "ActivateLicense");
                return false;
            }
            finally
            {
                if (result)
                    DeployLog.Info(typeof(MapsInstall_Configure), "License activation succeeded", "ActivateLicense");
                else
                    DeployLog.Error(typeof(MapsInstall_Configure), "License activation failed.", null, "ActivateLicense");
                DeployLog.Close();
            }
        }


        /// <summary>
        /// Starts a trial license. There is no catch, so exceptions from LicenseService propagate
        /// to the caller after the finally closes the log. The method returns false only when the
        /// legacy runtime is not enabled.
        /// </summary>
        public static bool ActivateTrialLicense([MarshalAs(UnmanagedType.LPTStr)] string logPath)
        {
            DeployLog.Initialize(logPath.Replace(".log", "_MapsInstall_License.log"));
            bool result = false;
            try
            {
                if (RuntimePolicyHelper.LegacyV2RuntimeEnabledSuccessfully)
                {
                    // Start a trial license
                    LicenseService lm = new LicenseService(DeployLoggingService.Instance, null, null, false, false);       // Checks and then start the trial, so in this case we really want to use the configured (default value) DataFileHelper
                    lm.StartTrialLicense();
                    // Set only after StartTrialLicense returns, so an exception never yields true.
                    result = true;
                }
            }
            finally
            {
                DeployLog.Close();
            }
            return result;
        }

        /// <summary>
        /// Probes the 32-bit program-files location first and then the 64-bit one. It returns the
        /// first existing executable path, or an empty string if neither exists.
        /// </summary>
        static string GetLicenseActivationAppPath()
        {
            string licenseActivationAppPath = @"C:\Program Files (x86)\RENDARIO\Licensing\PKLicensing.exe";
            if (!File.Exists(licenseActivationAppPath))
            {
                licenseActivationAppPath = @"C:\Program Files\RENDARIO\Licensing\PKLicensing.exe";
            }
            if (!File.Exists(licenseActivationAppPath))
            {
                DeployLog.Info(typeof(MapsInstall_Configure), "PKLicensing tool not found. Skipping registration.", "GetLicenseActivationAppPath");
                return string.Empty;
            }
            return licenseActivationAppPath;
        }



        /// <summary>
        /// Same probing order as GetLicenseActivationAppPath, but for the tool's directory. The
        /// returned path keeps its trailing backslash, or is empty when neither directory exists.
        /// </summary>
        static string GetPkLicensingDir()
        {
            string pkLicensingDir = @"C:\Program Files (x86)\RENDARIO\Licensing\";
            if (!Directory.Exists(pkLicensingDir))
            {
                pkLicensingDir = @"C:\Program Files\RENDARIO\Licensing\";
            }
            if (!Directory.Exists(pkLicensingDir))
            {
                DeployLog.Info(typeof(MapsInstall_Configure), "PKLicensing directory not found.", "GetPkLicensingDir");
                return string.Empty;
            }
            return pkLicensingDir;
        }

        /// <summary>
        /// Makes sure Registration.log in the licensing directory has one "name=code" line for this
        /// application. It adds the line only when the name is not already a key. The whole method
        /// is skipped when the legacy runtime is not enabled.
        /// </summary>
        static void WriteToRegistrationLog()
        {
            if (RuntimePolicyHelper.LegacyV2RuntimeEnabledSuccessfully)
            {
                DeployLog.Info(typeof(MapsInstall_Configure), "Checking Registration.log", "WriteToRegistrationLog");

                string iapCode = "XXXXX-XXXXX-XXXXX-XXXXX-XXXXX-XXXXX-XXXXX";
                string applicationName = "Maps 3.0";

                // With an empty licensing directory, Path.Combine yields just "Registration.log",
                // which resolves against the current working directory.
                string registrationLog = Path.Combine(GetPkLicensingDir(), "Registration.log");

                string line;
                // Filled from the existing file so the application name can be checked before
                // anything is appended.
                Dictionary<string, string> keyValues = new Dictionary<string, string>();

                try
                {
                    if (File.Exists(registrationLog))
                    {
                        using (var file = new StreamReader(registrationLog))
                        {
                            while ((line = file.ReadLine()) != null)
                            {
                                // Only lines with exactly one '=' count as entries. "Maps 3.0=ABC"
                                // gives two parts and is kept. A value that itself contains '='
                                // gives three or more parts and is logged as a bad line.
                                var keyValue = line.Split('=');
                                if (keyValue.Length == 2)
                                {
                                    // Dictionary.Add throws on a repeated key. A file holding the
                                    // same name twice therefore falls into the catch below, and
                                    // nothing is appended.
                                    keyValues.Add(keyValue[0], keyValue[1]);
                                }
                                else
                                {
                                    DeployLog.Error(typeof(MapsInstall_Configure), "Bad line in Registration.log: " + line, null, "WriteToRegistrationLog");
                                }
                            }
                            file.Close();
                        }
                    }

                    // The key match is exact and case-sensitive, including any spaces around '='.
                    if (!keyValues.Keys.Contains(applicationName))
                    {
                        DeployLog.Info(typeof(MapsInstall_Configure), "Adding to Registration.log: " + applicationName + "=" + iapCode, "WriteToRegistrationLog");

                        // The second argument opens the file in append mode, creating it if it
                        // does not exist, so existing entries are kept.
                        using (StreamWriter writer = new StreamWriter(registrationLog, true))
                        {
                            writer.WriteLine(applicationName + "=" + iapCode);
                            writer.Close();
                        }

                    }
                    else
                    {
                        DeployLog.Info(typeof(MapsInstall_Configure), "Entry already exists in Registration.log", "WriteToRegistrationLog");
                    }

                }
                catch (Exception ex)
                {
                    // All read and write errors end here. The exception is logged and not
                    // rethrown, so ConfigureMaps still succeeds.
                    DeployLog.Error(typeof(MapsInstall_Configure), "Error updating the Registration.log", ex, "WriteToRegistrationLog");
                }
            }
        }



        /// <summary>
        /// Resets the attributes of the core microscope settings file in the install directory so
        /// it can be overwritten later.
        /// </summary>
        private static void SetupMicroscopeSettings(string installDir)
        {
            const string coreMicroscopeSettings = "Common.SAL.MicroscopeSettings.config";
            string filepath = Path.Combine(installDir, coreMicroscopeSettings);
            RemoveFileReadOnly(filepath);
        }

        /// <summary>
        /// Removes stale configuration, then creates the install, log and configuration folders and
        /// grants Authenticated Users full control on each.
        /// </summary>
        private static void SetupInstallationDirectory(string installDir, bool is64bitApp, bool isRunning64Bits,
            bool temPresent)
        {
            //Delete config file from previous installation to not overwrite the existing IP setting 
            var programDataConfigPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Path.GetFileName(installDir), @"Configuration", "Omp.config");
            // The ProgramData folder name is the last segment of installDir. "C:\Apps\Maps" gives
            // ...\Maps\Configuration\Omp.config. A trailing backslash on installDir makes that
            // segment empty, and the path then lacks that folder level.
            DeleteFileIfExists(programDataConfigPath);
            DeleteFileIfExists(Path.Combine(installDir, "App.config"));

            // Each CreateAndSetFolderFullPermission call can throw, for example on a DACL it
            // cannot reorder, and that aborts the remaining folders and ConfigureMaps.
            CreateAndSetFolderFullPermission(installDir);

            // Creates the log folder.
            var rendario64BitsLogPath = @"C:\Program Files\RENDARIO\Log\Maps";
            CreateAndSetFolderFullPermission(rendario64BitsLogPath);

            // On Windows service the environment special folder is not the current user but common app data.
            var programData64BitsLogPath = @"C:\ProgramData\Brimerel Scientific Maps\Log";
            CreateAndSetFolderFullPermission(programData64BitsLogPath);

            // Create the configuration folder to store user configuration.
            // It will be used by TEM if present.
            if (temPresent)
            {
                var configurationFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Brimerel Scientific Maps", "Configuration");
                CreateAndSetFolderFullPermission(configurationFolder);
            }

            // The non-short-circuit '&' gives the same result as '&&' here. The x86 log folder is
            // created only for a 32-bit application on a 64-bit run, where that program-files tree
            // exists.
            if (!is64bitApp & isRunning64Bits)
            {
                CreateAndSetFolderFullPermission(@"C:\Program Files (x86)\RENDARIO\Log\Maps");
            }
        }

        /// <summary>
        /// Routine to setup all microscope files needed.
        /// </summary>
        private static void SetupMicroscopeConfigFiles(string installDir, bool temPresent, bool phenomPresent, bool isViewer, bool semInstall, bool iqmConfigure)
        {
            DeployService deployService = new DeployMaps.Services.DeployService();
            deployService.DeployMaps(installDir: installDir, programDataDataSource: null, temPresent: temPresent, phenomPresent: phenomPresent, isViewer: isViewer, isHydraSource: false, isAttachedHydraSource: false, semPresent: semInstall, replaceSsdConfiguration: !isViewer, iqmConfigure: iqmConfigure, hasControlServer: !isViewer, dryRun: true);
        }

        /// <summary>
        /// Ensures the folder exists, puts its DACL in canonical order, then adds a full-control
        /// allow rule for Authenticated Users and writes the security back. Canonicalizing first
        /// matters because the rule is added to the reordered DACL before SetAccessControl saves
        /// it.
        /// </summary>
        private static void CreateAndSetFolderFullPermission(string folderPath)
        {
            DeployLog.Info(typeof(MapsInstall_Configure), "Setting permission on " + folderPath, "CreateAndSetFolderFullPermission");
            DirectoryInfo dInfo;

            if (Directory.Exists(folderPath))
            {
                DeployLog.Info(typeof(MapsInstall_Configure), "Directory " + folderPath + " already exists.", "CreateAndSetFolderFullPermission");
                dInfo = new DirectoryInfo(folderPath);
            }
            else
            {
                DeployLog.Info(typeof(MapsInstall_Configure), "Creating directory " + folderPath + ".", "CreateAndSetFolderFullPermission");
                dInfo = Directory.CreateDirectory(folderPath);
            }

            // The SID is the Authenticated Users group, despite the variable name.
            SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);
            // Only the access section is read, so owner, group and audit settings are not part of
            // what gets written back.
            DirectorySecurity dSecurity = dInfo.GetAccessControl(AccessControlSections.Access);

            // Reorder DACLs to be in canonical order
            // https://blogs.technet.microsoft.com/askds/2008/05/15/the-importance-of-dacl-order-in-windows-security/
            // https://msdn.microsoft.com/en-us/library/windows/desktop/ms339459(v=vs.85).aspx#_security_canonical_acls_cpp
            CanonicalizeDacl(folderPath, dSecurity);

            dSecurity.AddAccessRule(new FileSystemAccessRule(
                everyone, FileSystemRights.FullControl,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, // To be able to list folder content and open files included in this directory
                PropagationFlags.NoPropagateInherit, // Disable propagate inherit since propagation of permissions from parent directories might bypass the canonical order
                AccessControlType.Allow));
            // Failures here, such as missing rights to change the folder's security, propagate to
            // ConfigureMaps.
            dInfo.SetAccessControl(dSecurity);

            DeployLog.Info(typeof(MapsInstall_Configure), "Permissions successfully set for Authenticated Users.", "CreateAndSetFolderFullPermission");
        }

        /// <summary>
        /// Canonicalize the order of the discretionary ACEs in the given
        /// NativeObjectSecurity, such that they are in the following order:
        /// 1,  Access-denied on the object
        /// 2,  Access-denied on a sub-object of the object
        /// 3,  Access-allowed on the object
        /// 4,  Access-allowed on a subobject of the object
        /// 5,  All inherited ACEs
        /// </summary>
        /// <seealso cref="!:http://msdn.microsoft.com/en-us/library/windows/desktop/ms339459(v=vs.85).aspx#_security_canonical_acls_cpp"/>
        private static void CanonicalizeDacl(string folderPath, NativeObjectSecurity objectSecurity)
        {
            if (objectSecurity == null)
            {
                throw new ArgumentNullException("objectSecurity");
            }
            if (objectSecurity.AreAccessRulesCanonical)
            {
                return;
            }
            DeployLog.Info(typeof(MapsInstall_Configure), folderPath + " is a directory with a non-canonical ACL.", "CanonicalizeDacl");

            // Works on a raw copy built from the SDDL string. Nothing changes on the object until
            // SetSecurityDescriptorSddlForm is called below.
            var descriptor = new RawSecurityDescriptor(objectSecurity.GetSecurityDescriptorSddlForm(AccessControlSections.Access));

            var accessDeniedObject = new List<CommonAce>();
            var accessDenied = new List<CommonAce>();
            var accessAllowed = new List<CommonAce>();
            var accessAllowedObject = new List<CommonAce>();
            var inherited = new List<CommonAce>();

            var dacl = descriptor.DiscretionaryAcl;
            var daclEnumerator = dacl.GetEnumerator();
            // AccessControllType.Allow = 0
            // AccessControlType.Deny = 1
            // AceType.AccessAllowed = 0
            // AceType.AccessDenied = 1
            // AceType.AccessAllowedObject = 5
            // AceType.AccessDeniedObject = 6
            // AceFlags.Inherited = 16
            while (daclEnumerator.MoveNext())
            {
                // Every entry is cast to CommonAce. An ACE of another class makes this cast throw,
                // which aborts the folder setup.
                var ace = (CommonAce)daclEnumerator.Current;
                // The inherited test comes before the type switch. An inherited deny ACE therefore
                // goes to the inherited list, not the deny list.
                if ((ace.AceFlags & AceFlags.Inherited) == AceFlags.Inherited)
                {
                    inherited.Add(ace);
                    continue;
                }
                // ACE types outside these four cases are put in no list. The count check after the
                // rebuild catches that.
                switch (ace.AceType)
                {
                    case AceType.AccessAllowed:
                        accessAllowed.Add(ace);
                        break;
                    case AceType.AccessDenied: // affects the object or any other object within the object's container
                        accessDenied.Add(ace);
                        break;
                    case AceType.AccessAllowedObject: // doesn't affect the object but an specific object within the entire container hierarchy 
                        accessAllowedObject.Add(ace);
                        break;
                    case AceType.AccessDeniedObject: // doesn't affect the object but an specific object within the entire container hierarchy 
                        accessDeniedObject.Add(ace);
                        break;
                }
            }

            // now create a new ACL in the correct order: Deny access ACEs come before Accept access ACEs
            int aceIndex = 0;
            // Capacity equals the old ACE count, and the revision is copied so the new ACL stays
            // compatible with the descriptor.
            var newDacl = new RawAcl(descriptor.DiscretionaryAcl.Revision, descriptor.DiscretionaryAcl.Count);
            // The lambdas share one aceIndex. Each insertion appends after the previous bucket, so
            // after all five lines aceIndex equals the number of ACEs written.
            accessDenied.ForEach(x => newDacl.InsertAce(aceIndex++, x));
            accessDeniedObject.ForEach(x => newDacl.InsertAce(aceIndex++, x));
            accessAllowed.ForEach(x => newDacl.InsertAce(aceIndex++, x));
            accessAllowedObject.ForEach(x => newDacl.InsertAce(aceIndex++, x));
            inherited.ForEach(x => newDacl.InsertAce(aceIndex++, x));

            //Something in the ACL is being lost during our sort and was not captured in our categories above. 
            if (aceIndex != descriptor.DiscretionaryAcl.Count)
            {
                throw new InvalidOperationException(
                    "The DACL cannot be canonicalized for " + folderPath + " since it would potentially result in a loss of information.");
            }

            descriptor.DiscretionaryAcl = newDacl;
            // Writes the reordered DACL back into the in-memory security object only. The caller
            // persists it with SetAccessControl.
            objectSecurity.SetSecurityDescriptorSddlForm(descriptor.GetSddlForm(AccessControlSections.Access), AccessControlSections.Access);

            // The result is checked again. A DACL that still fails the canonical test throws, so a
            // rule is never added to an unordered list.
            if (objectSecurity.AreAccessRulesCanonical)
            {
                DeployLog.Info(typeof(MapsInstall_Configure), "Permission has been correctly reordered for " + folderPath + ".", "CanonicalizeDacl");
                return;
            }

            throw new InvalidOperationException("Failed to reorder permission for " + folderPath + ". Its access control list is not in canonical form and therefore cannot be modified.");
        }

        /// <summary>
        /// Sets the file's attributes to Normal, which clears read-only along with all other
        /// attributes.
        /// </summary>
        private static void RemoveFileReadOnly(string filePath)
        {
            if (!File.Exists(filePath))
            {
                // Execution continues after this message. SetAttributes then fails on the missing
                // file, and the catch logs an error instead of throwing.
                DeployLog.Info(typeof(MapsInstall_Configure), "Could not find " + filePath + ". Did no change the attribute.", "RemoveFileReadOnly");
            }

            try
            {
                File.SetAttributes(filePath, FileAttributes.Normal);
                DeployLog.Info(typeof(MapsInstall_Configure), "Successfully reset file attribute for " + filePath + ".", "RemoveFileReadOnly");
            }
            catch (Exception)
            {
                DeployLog.Error(typeof(MapsInstall_Configure), "Failed to clear read only attribute for " + filePath + ".", null, "RemoveFileReadOnly");
            }
        }

        private static void ReplaceLineInFile(string filePath, string searchText, string replacementLineText)
        {
            bool hasUpdatedContent = false;

            if (!File.Exists(filePath))
            {
                DeployLog.Info(typeof(MapsInstall_Configure), "Could not find " + filePath + ".", "ReplaceLineInFile");
                return;
            }

            // ToList forces the lazy Select to run here, so hasUpdatedContent is set before it is
            // tested below.
            List<string> allLines = File.ReadAllLines(filePath).Select(x =>
            {
                if (x.Contains(searchText))
                {
                    hasUpdatedContent = true;
                    return replacementLineText;
                }

                return x;
            }).ToList();

            if (hasUpdatedContent)
            {
                // WriteAllLines rewrites the file with the platform line endings and the default
                // encoding, which may differ from the original file.
                File.WriteAllLines(filePath, allLines);

                DeployLog.Info(typeof(MapsInstall_Configure), "Successfully updated content of " + filePath + ".", "ReplaceLineInFile");
            }
            else
            {
                DeployLog.Info(typeof(MapsInstall_Configure), "Content of " + filePath + " has not been updated because " + searchText + " has not be found.", "ReplaceLineInFile");
            }
        }

        /// <summary>
        /// Deletes the file if present and logs either outcome. Errors from File.Delete, such as a
        /// locked or read-only file, propagate to the caller.
        /// </summary>
        private static void DeleteFileIfExists(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
                DeployLog.Info(typeof(MapsInstall_Configure), "Successfully deleted " + path + ".", "DeleteFileIfExists");
            }
            else
            {
                DeployLog.Info(typeof(MapsInstall_Configure), "No need to delete " + path + " because it is not present.", "DeleteFileIfExists");
            }
        }
    }
}
