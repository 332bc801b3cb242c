/*
 * Supplies Phenom holder definitions, calibration and offset file paths, and the parsing helpers
 * that holder definition files rely on. The provider keeps a reference to the currently connected
 * Phenom, taken at construction and refreshed on each connection change. That instance is passed
 * to PhenomHolderDefinition when loading and is built into calibration and offset file names,
 * falling back to "DEFAULT" when none is connected. The holder folder is read once from the
 * plugin's app.config at construction. The static readers turn XML parameter and offset nodes into
 * fiducial parameters and positions, parsing numbers under the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Xml;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.HolderManager;
using Maps.Plugins.Data.Holder;
using Maps.Plugins.Interfaces;
using Maps.LoggingService;
using PhenomWorld.Net;


namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// The explicit IHolderProvider members at the end forward to the base class methods of the
    /// same names.
    /// </summary>
    public class PhenomHolderProvider : PluginHolderProvider<PhenomHolderDefinition>, IHolderProvider, IPluginDescriptor
    {
        private readonly PhenomMicroscopeManager microscopeManager;
        private IPhenom connectedPhenom;

        /// <remarks>
        /// The source of <paramref name="pluginDescriptor"/> is the dependency injection configuration
        /// (Services/Rendario.Maps/Setup/Config/ComponentConfiguration.StorageDependency.cs).
        /// </remarks>        
        public PhenomHolderProvider(PhenomMicroscopeManager microscopeManager, IPluginDescriptor pluginDescriptor)
        {
            this.pluginDescriptor = pluginDescriptor;
            this.microscopeManager = microscopeManager;

            // With no manager, connectedPhenom stays null and no event is hooked, so all file
            // names below use "DEFAULT" for type and ID.
            connectedPhenom = microscopeManager?.Phenom;

            if (microscopeManager != null) {
                microscopeManager.ConnectionStateChanged += MicroscopeManager_ConnectionStateChanged;
            }

            // Must run in the constructor, because holderDefinitionFolderPath is set only here.
            LoadConfigs();
        }

        public override string DeterminePluginCalibrationFilePath(string calibrationFolderPath, IHolderInfo holderInfo)
        {
            // The file name depends only on the connected Phenom, not on holderInfo. For example,
            // type "Phenom XL" with ID "123" gives Calibration_Phenom_XL_123.dat inside the plugin
            // calibration folder.
            return Path.Combine(DeterminePluginCalibrationFolderPath(calibrationFolderPath)
                    , $"Calibration_{GetPhenomType(connectedPhenom)}_{GetPhenomID(connectedPhenom)}.dat");
        }

        public override string DeterminePluginOffsetFilePath(string calibrationFolderPath, IHolderInfo holderInfo)
        {
            // Uses the same naming as the calibration file, but with an Offset_ prefix and an .xml
            // extension.
            return Path.Combine(DeterminePluginCalibrationFolderPath(calibrationFolderPath)
                    , $"Offset_{GetPhenomType(connectedPhenom)}_{GetPhenomID(connectedPhenom)}.xml");
        }

        protected override IHolderDefinition LoadStoredHolderDefinition(IHolderInfo holder, string projectHolderDefinitionPath)
        {
            IHolderDefinition holderDef = null;

            string holderDefinitionFilePath = DetermineHolderDefinitionProjectFilename(holder, projectHolderDefinitionPath, "xml");            
            // When no stored file exists, holderDef stays null, the fiducial loop is skipped, and
            // null is returned.
            if (File.Exists(holderDefinitionFilePath))
            {
                // First, load holder definition
                holderDef = PhenomHolderDefinition.CreateFromFile(holderDefinitionFilePath, connectedPhenom);
            }

            // Fiducial image paths stored in the file are rebased in place. Only the file name is
            // kept and placed under the project folder in a subfolder named by the fiducial GUID.
            // For example, C:\old\ref.tif for fiducial G becomes
            // <projectHolderDefinitionPath>\G\ref.tif.
            if (holderDef?.FiducialDefinitions != null)
            {
                // Now, if the loaded holder definition also has fiducial IDs and reference and/or guidance
                // image definitions then paths to those images need to be adjusted
                foreach (var fiducial in holderDef.FiducialDefinitions.Values)
                {
                    // Check if the reference image definition if any is set and adjust its path
                    var fiducialPath = Path.Combine(projectHolderDefinitionPath, fiducial.FiducialGuid.ToString());

                    // Pattern matching skips fiducials whose reference image is null or of another
                    // definition type.
                    if (fiducial.ReferenceImage is PluginReferenceImageDefinition referenceImageDef)
                    {
                        var fileName = Path.GetFileName(referenceImageDef.FilePath);
                        referenceImageDef.FilePath = Path.Combine(fiducialPath, fileName);
                    }

                    // Check if the guidance image definition if any is set and adjust its path
                    if (fiducial.GuidanceImage is PluginGuidanceImageDefinition guidanceImageDef)
                    {
                        var fileName = Path.GetFileName(guidanceImageDef.FilePath);
                        guidanceImageDef.FilePath = Path.Combine(fiducialPath, fileName);
                    }
                }
            }

            return holderDef;
        }

        protected override IHolderDefinition LoadHolderDefinition(string holderDefinitionPath)
        {
            // Unlike the stored variant, paths inside the loaded definition are left as they are
            // in the file.
            return PhenomHolderDefinition.CreateFromFile(holderDefinitionPath, connectedPhenom);
        }

        /// <summary>
        /// Loads the path to holder configuration folder from app.config.
        /// </summary>
        private void LoadConfigs()
        {
            // Opens the .config file that belongs to the assembly containing
            // PhenomMicroscopeManager, not the host executable's configuration.
            var configFile = ConfigurationManager.OpenExeConfiguration(typeof(PhenomMicroscopeManager).Assembly.Location);

            var appSettingsSection = (AppSettingsSection)configFile.GetSection("appSettings");

            // A relative setting is resolved against this plugin assembly's folder; a rooted
            // setting replaces it, since Path.Combine drops the first part.
            var calledFromPath = Path.GetDirectoryName(typeof(PhenomHolderProvider).Assembly.Location);

            // Load holder definition path from config file.
            var holderDefinitionFolderPathSetting = @"PhenomHolders";
            // Without the HolderDefinitionsFolderPath key, the default folder name PhenomHolders
            // under the plugin folder is used.
            if (appSettingsSection.Settings["HolderDefinitionsFolderPath"] != null)
            {
                holderDefinitionFolderPathSetting = appSettingsSection.Settings["HolderDefinitionsFolderPath"].Value;
            }

            this.holderDefinitionFolderPath = Path.Combine(calledFromPath, holderDefinitionFolderPathSetting);
        }

        private void MicroscopeManager_ConnectionStateChanged(object sender, EventArgs e)
        {
            // Keeps connectedPhenom in step with the manager. It is read later on each path or
            // definition request, so file names follow the microscope connected at that time.
            connectedPhenom = microscopeManager.Phenom;
        }

        /// <summary>
        /// Reads the acquisition parameters from an XML node.
        /// </summary>
        /// <param name="parametersNode">A holder definition XML node which contains acquisition parameters.</param>
        internal static PhenomFiducialParameters ReadAcquisitionParameters(XmlNode parametersNode, PhenomFiducialParameters masterParameters)
        {
            // Starts from a copy of the master parameters, so any parameter the node does not name
            // keeps the master value. A null node returns that copy unchanged.
            var fiducialParameters = new PhenomFiducialParameters();
            fiducialParameters.CopyFrom(masterParameters);

            // We'll be parsing doubles, so we must ensure that we always use the same decimal separator
            // regardless of what the user has set.
            if (parametersNode != null)
            {
                var cultureInfo = Thread.CurrentThread.CurrentCulture;

                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

                try
                {
                    // All parameters are specified by their name and value attributes.
                    foreach (XmlNode paramNode in parametersNode.SelectNodes("Parameter"))
                    {
                        if (parametersNode.Attributes == null)
                        {
                            throw new HolderDefinitionException("No attributes defined for a parameter.");
                        }

                        if (paramNode.Attributes["Name"] == null)
                        {
                            throw new HolderDefinitionException("Missing Name attribute of a parameter.");
                        }

                        // Name matching in the switch is case sensitive, so "hfw" falls to the
                        // default branch.
                        var parameterName = paramNode.Attributes["Name"].Value;

                        if (paramNode.Attributes["Value"] == null)
                        {
                            throw new HolderDefinitionException($"Missing Value attribute of parameter {parameterName}.");
                        }

                        var parameterValue = paramNode.Attributes["Value"].Value;

                        try
                        {
                            switch (parameterName)
                            {
                                // Resolution in pixels                          
                                case "Resolution":
                                    // Splits on either case of x. "1024x768" gives 1024 by 768,
                                    // while "1024" has one part and throws. Parts after the second
                                    // are ignored.
                                    var resolution = parameterValue.Split('x', 'X');
                                    if (resolution.Length < 2)
                                    {
                                        throw new HolderDefinitionException();
                                    }

                                    fiducialParameters.Resolution = new ScanResolution(Convert.ToInt32(resolution[0]), Convert.ToInt32(resolution[1]));
                                    break;
                                // High field width in meters                        
                                case "Hfw":
                                    // The value is parsed as a Length with micrometers passed as
                                    // the unit and stored in meters. If the parse leaves hfw null,
                                    // the throw is caught below and rethrown with the value in its
                                    // message.
                                    Length.TryParse(parameterValue, Length.LengthUnit.Micrometers, out var hfw);
                                    fiducialParameters.Hfw = hfw?.Meters ?? throw new HolderDefinitionException();
                                    break;
                                // Number of image averages when a fiducial image is grabbed                        
                                case "FrameCount":
                                    fiducialParameters.FrameCount = Convert.ToInt32(parameterValue);
                                    break;
                                // A grid for grid tracking
                                case "FiducialGrid":
                                    // Expects at least three comma-separated parts: two integers
                                    // and a double. For example, "3,4,0.5" gives FiducialGrid(3,
                                    // 4, 0.5), and extra parts are ignored.
                                    var gridCols = parameterValue.Split(',');
                                    if (gridCols.Length < 3)
                                    {
                                        throw new HolderDefinitionException();
                                    }

                                    fiducialParameters.Grid = new FiducialGrid(Convert.ToInt32(gridCols[0]), Convert.ToInt32(gridCols[1]),
                                            Convert.ToDouble(gridCols[2]));
                                    break;
                                // Working distance in meters                       
                                case "WD":
                                    Length.TryParse(parameterValue, Length.LengthUnit.Micrometers, out var workingDistance);
                                    fiducialParameters.WD = workingDistance?.Meters ?? throw new HolderDefinitionException();
                                    break;
                                // Beam energy in kV                       
                                case "HighVoltage":
                                    fiducialParameters.HighVoltage = Convert.ToDouble(parameterValue);
                                    break;
                                // Beam current in A                      
                                case "SpotSize":
                                    fiducialParameters.SpotSize = Convert.ToDouble(parameterValue);
                                    break;
                                // Brightness 0-1.0
                                case "Brightness":
                                    var brightness = Convert.ToDouble(parameterValue);
                                    // Both bounds are inclusive, so 0.0 and 1.0 are accepted and
                                    // 1.2 throws. The general catch below wraps that exception
                                    // again with the value and name.
                                    if (brightness < 0.0 || brightness > 1.0)
                                    {
                                        throw new HolderDefinitionException($"Brightness value {brightness} is outside supported limits 0.0 - 1.0.");
                                    }

                                    fiducialParameters.Brightness = brightness;
                                    break;
                                // Contrast 0-100
                                case "Contrast":
                                    var contrast = Convert.ToDouble(parameterValue);
                                    if (contrast < 0.0 || contrast > 100.0)
                                    {
                                        throw new HolderDefinitionException($"Contrast value {contrast} is outside supported limits 0.0 - 100.0.");
                                    }

                                    fiducialParameters.Contrast = contrast;
                                    break;
                                // A parameter with an unsupported or unknown name
                                default:
                                    // An unknown name is the one case that leaves this method as
                                    // KeyNotFoundException instead of HolderDefinitionException,
                                    // because the next catch rethrows it unchanged.
                                    throw new KeyNotFoundException($"Unknown or unsupported parameter '{parameterName}.");
                            }
                        }
                        catch (KeyNotFoundException)
                        {
                            throw;
                        }
                        catch (Exception ex)
                        {
                            // Every other failure in a branch, such as a format or overflow error,
                            // is logged and rethrown as HolderDefinitionException with the
                            // original as inner exception.
                            string errMsg = $"Invalid specification '{parameterValue}' of parameter {parameterName}.";
                            Log.Error(typeof(PhenomHolderProvider), $"{errMsg} Error message: {ex.Message}", ex);
                            throw new HolderDefinitionException(errMsg, ex);
                        }
                    }
                }
                finally
                {
                    // Always return the original culture
                    Thread.CurrentThread.CurrentCulture = cultureInfo;
                }
            }

            return fiducialParameters;
        }

        /// <summary>
        /// Reads the position defined by an XML node.
        /// </summary>
        /// <param name="holderOffsetNode">An XML node with holder offset settings.</param>
        internal static Position ReadHolderOffset(XmlNode holderOffsetNode)
        {
            // The template position has default lengths and angle and null remaining members. It
            // is handed to DefinitionUtils.ReadPosition together with an error text for the holder
            // offset, and the Value of the result is returned.
            var instance = new Position(default(Length), default(Length), default(Length), default(Angle), null, null);
            return DefinitionUtils.ReadPosition(holderOffsetNode, "Holder offset definition error", false, instance).Value;
        }

        /// <summary>
        /// Gets the type of the given Phenom without "spaces" that could cause names mismatches (e.g. in file paths).
        /// </summary>
        internal static string GetPhenomType(IPhenom phenom)
        {
            if (phenom == null)
            {
                return "DEFAULT";
            }

            // Each invalid file name character is replaced with an underscore, and so is each
            // space. For example, "Phenom XL" gives "Phenom_XL" and "A/B" gives "A_B". A null
            // Phenom gives "DEFAULT".
            return string.Join("_", phenom.VersionInfo.InstrumentType.Split(Path.GetInvalidFileNameChars())).Replace(' ', '_');
        }

        /// <summary>
        /// Gets the ID of the given Phenom without "spaces" that could cause names mismatches (e.g. in file paths).
        /// </summary>
        internal static string GetPhenomID(IPhenom phenom)
        {
            if (phenom == null)
            {
                return "DEFAULT";
            }
            // Sanitized the same way as the type, so IDs with spaces or path characters stay
            // usable in a single file name.
            return string.Join("_", phenom.InstrumentID.Split(Path.GetInvalidFileNameChars())).Replace(' ', '_');
        }

        #region IHolderProvider

        IHolderDefinition IHolderProvider.GetHolderDefinition(IHolderInfo holder, string projectHolderDefinitionPath) => GetHolderDefinition(holder, projectHolderDefinitionPath);

        IHolderDefinition IHolderProvider.GetHolderDefinition(IHolderInfo holder, Stream localStoredDefinitionStream) => GetHolderDefinition(holder, localStoredDefinitionStream);

        void IHolderProvider.SaveHolderDefinition(IHolderInfo holder, string projectHolderDefinitionPath) => SaveHolderDefinition(holder, projectHolderDefinitionPath);

        void IHolderProvider.SaveHolderDefinition(IHolderInfo holder, IHolderDefinition holderDefinition, string projectHolderDefinitionPath) => SaveHolderDefinition(holder, holderDefinition, projectHolderDefinitionPath);

        void IHolderProvider.SaveHolderDefinition(IHolderInfo holder, IHolderDefinition holderDefinition, Stream localStoredDefinitionStream) => SaveHolderDefinition(holder, holderDefinition, localStoredDefinitionStream);
        /// <summary>
        /// Exposes the base class plugin GUID through IPluginDescriptor.
        /// </summary>
        Guid IPluginDescriptor.PluginGuid => base.PluginGuid;

        #endregion
    }
}
