/*
 * Imports a Holder element from the XPS namespace: it reads the holder's Guid and its Fiducial
 * children, builds an XpsHolder, stores it in the shared XpsProjectSettingsHolder and sets its
 * Guid as the holder of the current project. Each fiducial's image Guid is mapped through the
 * context's GuidTranslationTable. A fiducial that fails is logged and left out. Any failure of the
 * holder itself is logged and reported as false, including the case where no fiducial could be
 * used.
 */
using System;
using System.Collections.Generic;
using Maps.Plugins.Interfaces.Services.ZenvetoDataReaderService;
using System.Xml;
using Maps.Plugins.Interfaces.Services;
using Maps.Common.Services;

namespace MapsPlugin.XPS.Manager
{
    public class HolderReader : ZenvetoDataReaderBase
    {
        private const string xpsNamespace = "http://www.thermofisher.com/schemas/xps";
        private XpsProjectSettingsHolder projectSettingsHolder;

        private IImageDataService ImageDataService => MapsServices.GetService<IImageDataService>();

        public HolderReader(XpsProjectSettingsHolder projectSettingsHolder)
        {
            this.projectSettingsHolder = projectSettingsHolder;
        }

        public override bool TryRead(XmlNode holderNode, IZenvetoDataReaderContext context)
        {
            if (holderNode.NamespaceURI != xpsNamespace || holderNode.LocalName != "Holder")
                return false;

            // Declared outside the try so the catch can name the holder; it stays empty, and the
            // log shows <unknown>, when reading the Guid itself fails.
            Guid holderGuid = Guid.Empty;
            try
            {
                holderGuid = this.Read<Guid>("Guid", holderNode, context);
                var fiducials = this.BuildFiducials(holderNode, holderGuid, context);

                // Also reached when Fiducial elements exist but every one of them failed to
                // import.
                if (fiducials.Count == 0)
                {
                    throw new XmlException(string.Format("Unable to read fiducials for holder {0}", holderGuid));
                }

                var xpsHolder = new XpsHolder(holderGuid, fiducials);
                // Settings are updated before the project call, so if SetHolder throws, the
                // settings already hold the new holder while false is returned.
                projectSettingsHolder.ProjectSettings.Holder = xpsHolder;
                MapsServices.GetService<IProjectManagerService>().CurrentProject.SetHolder(xpsHolder.HolderGuid);

            }
            catch (Exception e)
            {
                Log.Error("Failed to import holder " + 
                    (holderGuid != Guid.Empty ? holderGuid.ToString() : "<unknown>"), e);
                return false;
            }
            return true;
        }

        private List<XpsFiducial> BuildFiducials(XmlNode holderNode, Guid holderGuid, IZenvetoDataReaderContext context)
        {
            var nodeList = holderNode.SelectNodes("Fiducial");
            var fiducialList = new List<XpsFiducial>();

            foreach (XmlNode fiducialNode in nodeList)
            {
                var fiducialGuid = Guid.Empty;
                try
                {
                    fiducialGuid = this.Read<Guid>("Guid", fiducialNode, context);
                    Guid imageGuid = this.Read<Guid>("ImageGuid", fiducialNode, context);
                    // The indexer throws for an image Guid missing from the table; the catch below
                    // then drops only this fiducial.
                    var xpsFiducial = new XpsFiducial(fiducialGuid, context.GuidTranslationTable[imageGuid]);
                    fiducialList.Add(xpsFiducial);
                }
                catch (Exception e)
                {
                    Log.Error(string.Format("Failed to import fiducial {0} for holder {1}",
                        fiducialGuid, holderGuid), e);
                }
            }

            return fiducialList;
        }
    }
}
