/*
 * XPS holder provider built on the generic plugin holder provider. It points the base at an
 * XpsHolders folder next to the plugin assembly, and each definition loaded from there becomes an
 * XpsHolderDefinition. The IHolderProvider and IPluginDescriptor members are explicit
 * implementations that pass straight to the base. It also holds the helper that the holder and
 * fiducial definitions use to read acquisition parameters.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using Maps.Plugins.Data.Holder;
using Maps.Plugins.Interfaces;

namespace MapsPlugin.XPS.Manager
{
    public class XpsHolderProvider : PluginHolderProvider<XpsHolderDefinition>, IHolderProvider, IPluginDescriptor
    {
        public XpsHolderProvider(IPluginDescriptor pluginDescriptor)
        {
            this.pluginDescriptor = pluginDescriptor;
            // LoadConfigs runs in the constructor, so the folder path is set before any holder
            // definition is requested.
            this.LoadConfigs();
        }

        protected override IHolderDefinition LoadHolderDefinition(string holderDefinitionPath)
        {
            return XpsHolderDefinition.CreateFromFile(holderDefinitionPath);
        }

        private void LoadConfigs()
        {
            // The assembly that declares this type is this plugin, so
            // definitions are looked up next to this plugin.
            string path = Path.GetDirectoryName(typeof(XpsHolderProvider).Assembly.Location);
            const string holderDefinitionFolderName = "XpsHolders";
            // Example: with the assembly in D:\Plugins\Xps, the definitions folder is
            // D:\Plugins\Xps\XpsHolders.
            this.holderDefinitionFolderPath = Path.Combine(path, holderDefinitionFolderName);
        }

        /// <summary>
        /// Returns a new instance passed through CopyFrom from the master, so callers never hold
        /// the master object itself.
        /// </summary>
        internal static XpsFiducialParameters ReadAcquisitionParameters(XmlNode parametersNode, XpsFiducialParameters masterParameters)
        {
            XpsFiducialParameters parameters = new XpsFiducialParameters();
            parameters.CopyFrom(masterParameters);

            return parameters;
        }

        #region IHolderProvider Members

        /// <summary>
        /// Each explicit member calls the matching base method, so the interface behaves the same
        /// as the base provider.
        /// </summary>
        IHolderDefinition IHolderProvider.GetHolderDefinition(IHolderInfo holder, string projectHolderDefinitionPath)
        {
            return base.GetHolderDefinition(holder, projectHolderDefinitionPath);
        }

        IHolderDefinition IHolderProvider.GetHolderDefinition(IHolderInfo holder, Stream localStoredDefinitionStream)
        {
            return base.GetHolderDefinition(holder, localStoredDefinitionStream);
        }

        void IHolderProvider.SaveHolderDefinition(IHolderInfo holder, string projectHolderDefinitionPath)
        {
            base.SaveHolderDefinition(holder, projectHolderDefinitionPath);
        }

        void IHolderProvider.SaveHolderDefinition(IHolderInfo holder, IHolderDefinition holderDefinition, string projectHolderDefinitionPath)
        {
            base.SaveHolderDefinition(holder, holderDefinition, projectHolderDefinitionPath);
        }

        void IHolderProvider.SaveHolderDefinition(IHolderInfo holder, IHolderDefinition holderDefinition, Stream localStoredDefinitionStream)
        {
            base.SaveHolderDefinition(holder, holderDefinition, localStoredDefinitionStream);
        }
        #endregion

        #region IPluginDescriptor Members

        /// <summary>
        /// Routes the interface property to the base PluginGuid.
        /// </summary>
        Guid IPluginDescriptor.PluginGuid
        {
            get { return base.PluginGuid; }
        }
        #endregion
    }
}
