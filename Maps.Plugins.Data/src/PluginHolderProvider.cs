/*
 * Supplies a plug-in's holder definitions and the files that belong to them. A lookup first tries
 * the project copy named after the holder's Guid and then scans the plug-in's holder folder,
 * loading each XML file until one has that Guid. Saving to a folder copies the definition's
 * original file into the project, while the stream overloads write and read the definition with a
 * DataContractSerializer for TDefinition instead. Calibration and offset paths sit in a subfolder
 * named after the plug-in's Guid. Subclasses set the descriptor and folder and supply
 * LoadHolderDefinition.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Maps.Plugins.Interfaces;

namespace Maps.Plugins.Data.Holder
{
    /// <summary>
    /// Finds a plug-in's holder definitions: the copy stored in the project first, else the
    /// definition file in the plug-in's holder folder with the holder's guid; saves the definition
    /// into the project.
    /// </summary>
    public abstract class PluginHolderProvider<TDefinition> where TDefinition : class, IHolderDefinition
    {
        /// <summary>
        /// Set by subclasses; PluginGuid and the calibration paths read it.
        /// </summary>
        protected IPluginDescriptor pluginDescriptor;
        protected string holderDefinitionFolderPath;

        public Guid PluginGuid => pluginDescriptor.PluginGuid;

        protected abstract IHolderDefinition LoadHolderDefinition(string holderDefinitionPath);

        protected virtual IHolderDefinition LoadStoredHolderDefinition(IHolderInfo holder, string projectHolderDefinitionPath)
        {
            // The project copy is "<projectPath>\<holderGuid>.xml", the same name
            // SaveHolderDefinition writes.
            string path = DetermineHolderDefinitionProjectFilename(holder, projectHolderDefinitionPath, "xml");
            return File.Exists(path) ? LoadHolderDefinition(path) : null;
        }

        protected string DetermineHolderDefinitionProjectFilename(IHolderInfo holder, string projectHolderDefinitionPath, string extension)
        {
            return Path.Combine(projectHolderDefinitionPath, holder.HolderGuid + "." + extension);
        }

        public IList<string> GetHolderDefinitionFiles()
        {
            // A missing folder gives an empty list; only the top level is searched, and Windows
            // also matches longer extensions such as ".xmlx" to "*.xml".
            return Directory.Exists(holderDefinitionFolderPath) ? Directory.GetFiles(holderDefinitionFolderPath, "*.xml").ToList() : new List<string>();
        }

        public IHolderDefinition GetHolderDefinition(IHolderInfo holder, string projectHolderDefinitionPath)
        {
            // A stored project copy wins over the plug-in folder; the result is null when neither
            // has the holder.
            return LoadStoredHolderDefinition(holder, projectHolderDefinitionPath) ?? FindHolderDefinition(holder);
        }

        public IHolderDefinition GetHolderDefinition(IHolderInfo holder, Stream localStoredDefinitionStream)
        {
            // The stream must hold a TDefinition written as in the stream overload of
            // SaveHolderDefinition.
            return (IHolderDefinition)new DataContractSerializer(typeof(TDefinition)).ReadObject(localStoredDefinitionStream);
        }

        public void SaveHolderDefinition(IHolderInfo holder, string projectHolderDefinitionPath)
        {
            // When no file in the folder matches, the next overload receives null and throws
            // HolderDefinitionException.
            SaveHolderDefinition(holder, FindHolderDefinition(holder), projectHolderDefinitionPath);
        }

        /// <summary>
        /// Copies the definition file the definition was read from into the project.
        /// </summary>
        public void SaveHolderDefinition(IHolderInfo holder, IHolderDefinition holderDefinition, string projectHolderDefinitionPath)
        {
            // A definition that is not an IPluginHolderDefinition, or that has no recorded file,
            // yields null here.
            string source = (holderDefinition as IPluginHolderDefinition)?.OriginalDefinitionXmlFilePath;
            if (source == null)
            {
                throw new HolderDefinitionException("No definition file for holder " + holder.HolderGuid);
            }
            Directory.CreateDirectory(projectHolderDefinitionPath);
            // Overwrites any existing copy; the name comes from the holder passed in, not from the
            // definition's own Guid.
            File.Copy(source, DetermineHolderDefinitionProjectFilename(holder, projectHolderDefinitionPath, "xml"), true);
        }

        public void SaveHolderDefinition(IHolderInfo holder, IHolderDefinition holderDefinition, Stream localStoredDefinitionStream)
        {
            // The runtime type must be TDefinition or a known type of it, or the serializer
            // throws.
            new DataContractSerializer(typeof(TDefinition)).WriteObject(localStoredDefinitionStream, holderDefinition);
        }

        public virtual string DeterminePluginCalibrationFilePath(string calibrationFolderPath, IHolderInfo holderInfo)
        {
            // With calibration folder "Cal", plug-in Guid P and holder Guid H this gives
            // "Cal\P\Calibration_H.dat"; the offset file is "Cal\P\Offset_H.xml".
            return Path.Combine(DeterminePluginCalibrationFolderPath(calibrationFolderPath), "Calibration_" + holderInfo.HolderGuid + ".dat");
        }

        public virtual string DeterminePluginOffsetFilePath(string calibrationFolderPath, IHolderInfo holderInfo)
        {
            return Path.Combine(DeterminePluginCalibrationFolderPath(calibrationFolderPath), "Offset_" + holderInfo.HolderGuid + ".xml");
        }

        protected string DeterminePluginCalibrationFolderPath(string calibrationFolderPath)
        {
            return Path.Combine(calibrationFolderPath, PluginGuid.ToString());
        }

        private IHolderDefinition FindHolderDefinition(IHolderInfo holder)
        {
            // Select is lazy, so files after the first match are not loaded.
            return GetHolderDefinitionFiles().Select(LoadHolderDefinition).FirstOrDefault(d => d.HolderGuid == holder.HolderGuid);
        }
    }
}
