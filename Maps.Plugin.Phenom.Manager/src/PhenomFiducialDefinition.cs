/*
 * Models one fiducial whose acquisition settings are PhenomFiducialParameters. It is built either
 * from an XML definition node with holder-level parameters and the holder definition folder, or
 * from an existing fiducial info. Parameter parsing from XML is handed to PhenomHolderProvider.
 */
using System.Runtime.Serialization;
using System.Xml;

using Maps.Plugins.Data.Holder;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.Phenom.Manager
{
  /// <summary>
  /// KnownType lists the concrete types DataContractSerializer may meet in this object graph, and
  /// IsReference keeps shared instances as single references.
  /// </summary>
  [DataContract(IsReference = true)]
  [KnownType(typeof(PhenomFiducialParameters))]
  [KnownType(typeof(PluginReferenceImageDefinition))]
  [KnownType(typeof(PluginGuidanceImageDefinition))]
  public class PhenomFiducialDefinition : PluginFiducialDefinition<PhenomFiducialParameters>
  {
    public PhenomFiducialDefinition(XmlNode definitionNode, PhenomFiducialParameters holderAcquisitionParameters, string holderDefinitionFolderPath) : base(definitionNode, holderAcquisitionParameters, holderDefinitionFolderPath)
    {
    }

    public PhenomFiducialDefinition(IFiducialInfo fiducial, PhenomFiducialParameters acquisitionParameters) : base(fiducial, acquisitionParameters)
    {
    }

    protected override PhenomFiducialParameters ReadAcquisitionParameters(XmlNode parametersNode, PhenomFiducialParameters masterParameters)
    {
      return PhenomHolderProvider.ReadAcquisitionParameters(parametersNode, masterParameters);
    }
  }
}
