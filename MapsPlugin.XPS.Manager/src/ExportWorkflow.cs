/*
 * Runs a single-step workflow that keeps a list of exportable annotation and
 * projection-measurement layers for the open project and, when ended without interruption, writes
 * the selected ones to an XML file in the coordinate frame of a platter image layer. The
 * constructor subscribes to project, layer and settings events, and their handlers keep
 * layerExports in sync while raising LayersCleared, LayerAdded and LayerRemoved so a view can
 * mirror the list. CanStartWorkflow tracks whether the platter image layer named in the current
 * settings can be found, and each change raises CanStartChanged followed by CurrentStepChanged.
 * StartWorkflow enters the first step, MoveNext raises WorkflowFinished, and EndWorkflow(false)
 * asks for a file name and calls SaveToXml. Failures during saving are logged and raised through
 * ErrorOccured instead of being thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Common.Services;
using Maps.LoggingService;
using Maps.Plugins.DataTypes;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Interfaces.Workflow;

namespace MapsPlugin.XPS.Manager
{
    public class ExportWorkflow : IWorkflow
    {
        /// <summary>
        /// Raised by ClearLayerExports when a project change empties the list, before the new
        /// project's layers are added back one by one.
        /// </summary>
        public event EventHandler<EventArgs> LayersCleared;

        /// <summary>
        /// Raised with the new LayerExport from AddLayerExport and from Layer_PropertyChanged when
        /// a layer starts to qualify.
        /// </summary>
        public event EventHandler<LayerExportEventArgs> LayerAdded;

        /// <summary>
        /// Raised with the removed LayerExport from RemoveLayerExport and from
        /// Layer_PropertyChanged when a layer stops qualifying.
        /// </summary>
        public event EventHandler<LayerExportEventArgs> LayerRemoved;

        public event EventHandler<StepChangedEventArgs> CurrentStepChanged;

        public event EventHandler WorkflowFinished;

        /// <summary>
        /// Carries the new value of CanStartWorkflow and fires only when that value actually
        /// changes.
        /// </summary>
        public event EventHandler<bool> CanStartChanged;

        /// <summary>
        /// Raised by OnError after logging, for any exception caught inside SaveToXml.
        /// </summary>
        public event EventHandler<Exception> ErrorOccured;

        private static readonly Guid WorkflowId = new Guid("{2984b099-67e0-455d-bf47-c6b8b063abc7}");

        private readonly IMixedLoggingService loggingService;
        private readonly XpsProjectSettingsHolder projectSettingsHolder;
        /// <summary>
        /// Starts false, so the workflow cannot start until a layer or settings event makes
        /// CheckPlatterImageLayer find the platter image layer.
        /// </summary>
        private bool canStartWorkflow = false;

        /// <summary>
        /// These services are looked up through MapsServices on every access instead of being
        /// stored in fields.
        /// </summary>
        private IDialogService DialogService => MapsServices.GetService<IDialogService>();
        private IProjectManagerService ProjectManagerService => MapsServices.GetService<IProjectManagerService>();
        private ILayersManagerService LayersManagerService => MapsServices.GetService<ILayersManagerService>();
        private IViewerService ViewerService => MapsServices.GetService<IViewerService>();

        /// <summary>
        /// May be null, and GetPlatterImageLayer treats null settings as having no platter layer.
        /// </summary>
        private XpsProjectSettings CurrentXpsProjectSettings => projectSettingsHolder.ProjectSettings;

        public Guid Id => WorkflowId;
        public Guid PluginGuid => PluginGuidHolder.Guid;
        /// <summary>
        /// Must be assigned and non-empty before StartWorkflow, because First() throws on an empty
        /// sequence.
        /// </summary>
        public IEnumerable<IWorkflowStep> Steps { get; set; }
        public string NameUid => "Export to Avantage";
        public string DescriptionUid => "Prepare export of annotations to a file for Avantage";
        public IWorkflowStep CurrentStep { get; set; }

        public bool CanStartWorkflow
        {
            get => canStartWorkflow;
            // Notifies only on a real change, so repeated checks that reach the same result raise
            // no events.
            private set
            {
                if (canStartWorkflow != value)
                {
                    canStartWorkflow = value;
                    OnCanStartChanged(value);
                }
            }
        }

        /// <summary>
        /// Empty while the workflow can start; otherwise it explains that the platter image layer
        /// is missing.
        /// </summary>
        public string CantStartWorkflowReason => CanStartWorkflow ? string.Empty : "It is not possible to start export to Avantage. Platter image layer not available in the project.";

        /// <summary>
        /// Order of entries follows the order layers were added, and SaveToXml writes annotations
        /// in this same order.
        /// </summary>
        public List<LayerExport> layerExports = new List<LayerExport>();

        /// <summary>
        /// Null when CurrentStep is some other IWorkflowStep type, in which case StartWorkflow
        /// skips the step's initialization.
        /// </summary>
        private ExportWorkflowStep currentStep => CurrentStep as ExportWorkflowStep;

        /// <summary>
        /// The list remains empty until CurrentProjectChanged or LayerAdded fires, since nothing
        /// here scans the layers already present.
        /// </summary>
        public ExportWorkflow(XpsProjectSettingsHolder projectSettingsHolder, IMixedLoggingService loggingService)
        {
            this.projectSettingsHolder = projectSettingsHolder;
            this.loggingService = loggingService;

            projectSettingsHolder.ProjectSettingsChanged += ProjectSettingsHolder_ProjectSettingsChanged;

            ProjectManagerService.CurrentProjectChanged += ProjectManagerService_CurrentProjectChanged;
            LayersManagerService.LayerAdded += LayersManagerService_LayerAdded;
            LayersManagerService.LayerRemoved += LayersManagerService_LayerRemoved;
        }

        public void StartWorkflow()
        {
            // The step is assigned and announced before InitializeStep runs, so listeners of
            // CurrentStepChanged see the new step first.
            CurrentStep = Steps.First();
            OnCurrentStepChanged();
            currentStep?.InitializeStep();
        }

        /// <summary>
        /// With a single step, moving forward ends the workflow; the export itself happens only
        /// later in EndWorkflow.
        /// </summary>
        public void MoveNext()
        {
            OnWorkflowFinished();
        }

        /// <summary>
        /// Forward navigation is allowed exactly when the platter image layer is present.
        /// </summary>
        public bool NextStepAvailable()
        {
            return CanStartWorkflow;
        }

        /// <summary>
        /// Backward navigation does nothing, and PreviousStepAvailable always reports false.
        /// </summary>
        public void MovePrevious()
        { }

        public bool PreviousStepAvailable()
        {
            return false;
        }

        /// <summary>
        /// Returns null when there are no settings, when no layer has the stored platter GUID, or
        /// when that layer is not an IImageLayer.
        /// </summary>
        public IImageLayer GetPlatterImageLayer()
        {
            if (CurrentXpsProjectSettings == null)
            {
                return null;
            }

            return LayersManagerService.FindLayer(CurrentXpsProjectSettings.PlatterImageGuid) as IImageLayer;
        }

        /// <summary>
        /// An interrupted workflow saves nothing, and a non-interrupted one saves only if the
        /// dialog returns OK.
        /// </summary>
        public void EndWorkflow(bool interupt)
        {
            if (!interupt)
            {
                var result = DialogService.PromptForSaveFile(
                    "Save for Avantage", null,
                    "export", "Avantage export files (*.xml)|*.xml",
                    "xml", true, null);

                if (result.Result == Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog.Result.OK)
                {
                    SaveToXml(result.SelectedFilename);
                }
            }
        }

        private void SaveToXml(string fullPath)
        {
            // The thread culture is switched to invariant so every ToString below writes numbers
            // with a period as decimal separator whatever the user's locale.
            var originalCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            try
            {
                var platterImage = GetPlatterImageLayer();
                // Throwing here lands in the catch below, so a missing platter layer is reported
                // through OnError, not to the caller.
                if (platterImage == null)
                {
                    throw new NotSupportedException("Cannot export data without knowledge of platter image layer");
                }

                XmlDocument xmlDocument = new XmlDocument();

                xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);

                XmlElement rootElement = xmlDocument.CreateElement("MapsExport");

                XmlElement xmlPlatterSettings = xmlDocument.CreateElement("PlatterDetails");

                XmlElement xmlWidth = xmlDocument.CreateElement("TileWidth");
                // Meters times one million gives micrometers, for example a tile width of 0.05 m
                // is written as 50000.
                xmlWidth.InnerText = (platterImage.Width.Meters * 1_000_000).ToString();
                xmlPlatterSettings.AppendChild(xmlWidth);

                var xmlHeight = xmlDocument.CreateElement("TileHeight");
                xmlHeight.InnerText = (platterImage.Height.Meters * 1_000_000).ToString();
                xmlPlatterSettings.AppendChild(xmlHeight);

                var xmlImageWidth = xmlDocument.CreateElement("TilePixelWidth");
                // Pixel sizes are written as plain integers with no unit conversion.
                xmlImageWidth.InnerText = platterImage.WidthInPixels.ToString();
                xmlPlatterSettings.AppendChild(xmlImageWidth);

                var xmlImageHeight = xmlDocument.CreateElement("TilePixelHeight");
                xmlImageHeight.InnerText = platterImage.HeightInPixels.ToString();
                xmlPlatterSettings.AppendChild(xmlImageHeight);

                var xmlStageOffsets = xmlDocument.CreateElement("StageOffsets");
                var xmlStageOffsetX = xmlDocument.CreateElement("X");
                // Stage offsets come straight from the project settings in micrometers and, unlike
                // the annotation positions, are not passed through the viewer mapping.
                xmlStageOffsetX.InnerText = CurrentXpsProjectSettings.PlatterOffset.X.Value.Micrometers.ToString();
                xmlStageOffsets.AppendChild(xmlStageOffsetX);
                var xmlStageOffsetY = xmlDocument.CreateElement("Y");
                xmlStageOffsetY.InnerText = CurrentXpsProjectSettings.PlatterOffset.Y.Value.Micrometers.ToString();
                xmlStageOffsets.AppendChild(xmlStageOffsetY);
                var xmlStageOffsetZ = xmlDocument.CreateElement("Z");
                xmlStageOffsetZ.InnerText = CurrentXpsProjectSettings.PlatterOffset.Z.Value.Micrometers.ToString();
                xmlStageOffsets.AppendChild(xmlStageOffsetZ);

                xmlPlatterSettings.AppendChild(xmlStageOffsets);

                rootElement.AppendChild(xmlPlatterSettings);

                var xmlAnnotations = xmlDocument.CreateElement("Annotations");

                // Only selected entries are written; an annotation layer is checked before a
                // measurement layer, and entries with neither are skipped.
                foreach (var layerExport in layerExports)
                {
                    if (layerExport.IsSelected)
                    {
                        if (layerExport.AnnotationLayer != null)
                        {
                            var annotation = layerExport.AnnotationLayer;
                            // Annotation layers split three ways: area exported as a line, area
                            // exported as a rectangle, and point annotations.
                            if (annotation.IsArea)
                            {
                                if (layerExport.ExportType == LayerExportType.Line)
                                {
                                    var bounds = annotation.GetVisibleBounds();

                                    Position position1, position2;

                                    // The line runs along the longer side of the visible bounds;
                                    // for bounds 10 wide and 2 tall it goes from Left to Right at
                                    // bounds.Y, while equal sides take the vertical branch.
                                    if (bounds.Width.Meters > bounds.Height.Meters)
                                    {
                                        position1 = CalculateExportedPosition(annotation, platterImage, Length.FromMeters(bounds.Left.Meters), Length.FromMeters(bounds.Y.Meters));
                                        position2 = CalculateExportedPosition(annotation, platterImage, Length.FromMeters(bounds.Right.Meters), Length.FromMeters(bounds.Y.Meters));
                                    }
                                    else
                                    {
                                        position1 = CalculateExportedPosition(annotation, platterImage, Length.FromMeters(bounds.X.Meters), Length.FromMeters(bounds.Top.Meters));
                                        position2 = CalculateExportedPosition(annotation, platterImage, Length.FromMeters(bounds.X.Meters), Length.FromMeters(bounds.Bottom.Meters));
                                    }

                                    XmlElement xmlLineAnnotation = xmlDocument.CreateElement("Line");

                                    #region Name

                                    XmlElement xmlName = xmlDocument.CreateElement("Name");
                                    xmlName.InnerText = annotation.DisplayName;
                                    xmlLineAnnotation.AppendChild(xmlName);

                                    #endregion

                                    #region Position

                                    // The elements are named Left and Right even when the line is
                                    // vertical, where they hold the top and bottom ends.
                                    XmlElement xmlPosition1 = xmlDocument.CreateElement("Left");
                                    StorePositionInElement(xmlDocument, xmlPosition1, position1);
                                    xmlLineAnnotation.AppendChild(xmlPosition1);

                                    XmlElement xmlPosition2 = xmlDocument.CreateElement("Right");
                                    StorePositionInElement(xmlDocument, xmlPosition2, position2);
                                    xmlLineAnnotation.AppendChild(xmlPosition2);

                                    #endregion

                                    xmlAnnotations.AppendChild(xmlLineAnnotation);
                                }
                                else
                                {
                                    var bounds = annotation.GetVisibleBounds();

                                    // All four corners are mapped because the mapping into the
                                    // platter frame need not keep Left and Top as the smaller
                                    // values, so the extent is found from the mapped points.
                                    Position[] positions = new Position[4];
                                    positions[0] = CalculateExportedPosition(annotation, platterImage, Length.FromMeters(bounds.Left.Meters), Length.FromMeters(bounds.Top.Meters));
                                    positions[1] = CalculateExportedPosition(annotation, platterImage, Length.FromMeters(bounds.Right.Meters), Length.FromMeters(bounds.Top.Meters));
                                    positions[2] = CalculateExportedPosition(annotation, platterImage, Length.FromMeters(bounds.Left.Meters), Length.FromMeters(bounds.Bottom.Meters));
                                    positions[3] = CalculateExportedPosition(annotation, platterImage, Length.FromMeters(bounds.Right.Meters), Length.FromMeters(bounds.Bottom.Meters));

                                    // Min and max start at the first corner and the loop compares
                                    // the other three, giving the axis-aligned extent in platter
                                    // coordinates.
                                    Length minX = positions[0].X.Value;
                                    Length maxX = positions[0].X.Value;
                                    Length minY = positions[0].Y.Value;
                                    Length maxY = positions[0].Y.Value;

                                    for (int i = 1; i < positions.Length; i++)
                                    {
                                        if (positions[i].X.Value < minX)
                                        {
                                            minX = positions[i].X.Value;
                                        }

                                        if (positions[i].X.Value > maxX)
                                        {
                                            maxX = positions[i].X.Value;
                                        }

                                        if (positions[i].Y.Value < minY)
                                        {
                                            minY = positions[i].Y.Value;
                                        }

                                        if (positions[i].Y.Value > maxY)
                                        {
                                            maxY = positions[i].Y.Value;
                                        }
                                    }

                                    // Width and height are in micrometers, for example mapped X
                                    // values from 100 to 350 give a width of 250.
                                    double width = maxX.Micrometers - minX.Micrometers;
                                    double height = maxY.Micrometers - minY.Micrometers;

                                    XmlElement xmlAreaAnnotation = xmlDocument.CreateElement("Area");

                                    #region Name

                                    XmlElement xmlName = xmlDocument.CreateElement("Name");
                                    xmlName.InnerText = annotation.DisplayName;
                                    xmlAreaAnnotation.AppendChild(xmlName);

                                    #endregion

                                    #region Position

                                    XmlElement xmlPosition = xmlDocument.CreateElement("Position");
                                    // The area's Position is the annotation's stage position passed
                                    // through CalculateExportedPosition, so it is in platter
                                    // coordinates like its Width and Height.
                                    StorePositionInElement(xmlDocument, xmlPosition, CalculateExportedPosition(annotation, platterImage, Length.FromMeters(annotation.StagePosition.X.Value.Meters), Length.FromMeters(annotation.StagePosition.Y.Value.Meters)));
                                    xmlAreaAnnotation.AppendChild(xmlPosition);

                                    #endregion

                                    #region Size

                                    XmlElement xmlWidthElement = xmlDocument.CreateElement("Width");
                                    xmlWidthElement.InnerText = width.ToString();
                                    xmlAreaAnnotation.AppendChild(xmlWidthElement);

                                    XmlElement xmlHeightElement = xmlDocument.CreateElement("Height");
                                    xmlHeightElement.InnerText = height.ToString();
                                    xmlAreaAnnotation.AppendChild(xmlHeightElement);

                                    #endregion

                                    xmlAnnotations.AppendChild(xmlAreaAnnotation);
                                }
                            }
                            else
                            {
                                // A point annotation is exported as its stage position mapped into
                                // the platter frame.
                                var position = CalculateExportedPosition(annotation, platterImage, Length.FromMeters(annotation.StagePosition.X.Value.Meters), Length.FromMeters(annotation.StagePosition.Y.Value.Meters));

                                XmlElement xmlPoint = xmlDocument.CreateElement("Point");

                                #region Name

                                XmlElement xmlName = xmlDocument.CreateElement("Name");
                                xmlName.InnerText = annotation.DisplayName;
                                xmlPoint.AppendChild(xmlName);

                                #endregion

                                #region Position

                                XmlElement xmlPosition = xmlDocument.CreateElement("Position");
                                StorePositionInElement(xmlDocument, xmlPosition, position);
                                xmlPoint.AppendChild(xmlPosition);

                                #endregion
                                xmlAnnotations.AppendChild(xmlPoint);
                            }
                        }
                        else if (layerExport.MeasurementLayer != null)
                        {
                            var measurement = layerExport.MeasurementLayer;

                            // A measurement uses its first two points as the line ends, so it
                            // needs at least two points; they are already lengths and are passed
                            // directly.
                            var position1 = CalculateExportedPosition(measurement, platterImage, measurement.Points[0].X.Value, measurement.Points[0].Y.Value);
                            var position2 = CalculateExportedPosition(measurement, platterImage, measurement.Points[1].X.Value, measurement.Points[1].Y.Value);

                            // Projection measurements are written with the same Line layout as
                            // area annotations exported as lines.
                            XmlElement xmlLineAnnotation = xmlDocument.CreateElement("Line");

                            #region Name

                            XmlElement xmlName = xmlDocument.CreateElement("Name");
                            xmlName.InnerText = measurement.DisplayName;
                            xmlLineAnnotation.AppendChild(xmlName);

                            #endregion

                            #region Position

                            XmlElement xmlPosition1 = xmlDocument.CreateElement("Left");
                            StorePositionInElement(xmlDocument, xmlPosition1, position1);
                            xmlLineAnnotation.AppendChild(xmlPosition1);

                            XmlElement xmlPosition2 = xmlDocument.CreateElement("Right");
                            StorePositionInElement(xmlDocument, xmlPosition2, position2);
                            xmlLineAnnotation.AppendChild(xmlPosition2);

                            #endregion

                            xmlAnnotations.AppendChild(xmlLineAnnotation);
                        }
                    }
                }

                rootElement.AppendChild(xmlAnnotations);

                xmlDocument.AppendChild(rootElement);

                // The file is written only after the whole tree is built, so a failure earlier
                // leaves no partial output from this call.
                xmlDocument.Save(fullPath);
            }
            catch (Exception ex)
            {
                // Errors are reported through OnError and not rethrown, so EndWorkflow returns
                // normally even when the export fails.
                OnError(ex);
            }
            finally
            {
                // Restores the culture saved at the start, on both success and failure.
                Thread.CurrentThread.CurrentCulture = originalCulture;
            }
        }

        /// <summary>
        /// Writes X, Y and Z children in micrometers; a position with no Z value gets 0.
        /// </summary>
        private void StorePositionInElement(XmlDocument xmlDocument, XmlElement xmlPosition, Position position)
        {
            XmlElement xmlX = xmlDocument.CreateElement("X");
            xmlX.InnerText = position.X.Value.Micrometers.ToString();
            xmlPosition.AppendChild(xmlX);

            XmlElement xmlY = xmlDocument.CreateElement("Y");
            xmlY.InnerText = position.Y.Value.Micrometers.ToString();
            xmlPosition.AppendChild(xmlY);

            XmlElement xmlZ = xmlDocument.CreateElement("Z");
            xmlZ.InnerText = (position.Z?.Micrometers ?? 0).ToString();
            xmlPosition.AppendChild(xmlZ);
        }

        /// <summary>
        /// Maps a point from the exported layer's coordinates to viewer coordinates and then into
        /// the main layer's coordinates, so all exported values share the platter frame.
        /// </summary>
        private Position CalculateExportedPosition(IVisibleLayer exportedLayer, IVisibleLayer mainLayer, Length x, Length y)
        {
            var viewerPos = ViewerService.GetViewerPos(exportedLayer, x, y);
            return ViewerService.GetLayerPosFromViewer(mainLayer, viewerPos);
        }

        /// <summary>
        /// Rebuilds the list for the new project without rechecking the platter layer; qualifying
        /// layers owned by this plugin or hidden in the tree view are not listed but are still
        /// subscribed so they can appear later.
        /// </summary>
        private void ProjectManagerService_CurrentProjectChanged(object sender, ProjectEventArgs e)
        {
            ClearLayerExports();

            foreach (var layer in LayersManagerService.GetAllLayers())
            {
                // Qualifying layers are all annotation layers and only those measurement layers
                // whose type is Projection.
                if (layer is IAnnotationLayer || (layer is IMeasurementLayer && ((IMeasurementLayer)layer).MeasurementType == MeasurementType.Projection))
                {
                    var visibleLayer = (IVisibleLayer)layer;
                    if (visibleLayer.PluginGuid != PluginGuidHolder.Guid && !visibleLayer.HiddenInTreeview)
                    {
                        AddLayerExport(visibleLayer);
                    }

                    layer.PropertyChanged += Layer_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Applies the same filter as a project change to one layer, then rechecks the platter
        /// since the added layer may be the platter image.
        /// </summary>
        private void LayersManagerService_LayerAdded(object sender, LayerEventArgs e)
        {
            if (e.Layer is IAnnotationLayer || (e.Layer is IMeasurementLayer && ((IMeasurementLayer)e.Layer).MeasurementType == MeasurementType.Projection))
            {
                var visibleLayer = (IVisibleLayer)e.Layer;
                if (visibleLayer.PluginGuid != PluginGuidHolder.Guid && !visibleLayer.HiddenInTreeview)
                {
                    AddLayerExport(visibleLayer);
                }

                e.Layer.PropertyChanged += Layer_PropertyChanged;
            }

            CheckPlatterImageLayer();
        }

        /// <summary>
        /// Any visible layer is unsubscribed and removed if listed, and the platter check runs
        /// again since the removed layer may have been the platter image.
        /// </summary>
        private void LayersManagerService_LayerRemoved(object sender, LayerEventArgs e)
        {
            if (e.Layer is IVisibleLayer visibleLayer)
            {
                visibleLayer.PropertyChanged -= Layer_PropertyChanged;

                RemoveLayerExport(visibleLayer);
                CheckPlatterImageLayer();
            }
        }

        /// <summary>
        /// Only a replaced settings object or a changed platter GUID can change whether the platter
        /// layer is found, so other property names are ignored.
        /// </summary>
        private void ProjectSettingsHolder_ProjectSettingsChanged(object sender, string propertyName)
        {
            if (propertyName == nameof(XpsProjectSettingsHolder.ProjectSettings) ||
                propertyName == nameof(XpsProjectSettings.PlatterImageGuid))
            {
                CheckPlatterImageLayer();
            }
        }

        private void CheckPlatterImageLayer()
        {
            CanStartWorkflow = GetPlatterImageLayer() != null;
        }

        /// <summary>
        /// Clears the list before raising LayersCleared, so handlers already see it empty.
        /// </summary>
        private void ClearLayerExports()
        {
            layerExports.Clear();
            LayersCleared?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The entry is added to the list before LayerAdded fires, so handlers see it in
        /// layerExports.
        /// </summary>
        private void AddLayerExport(IVisibleLayer layer)
        {
            LayerExport layerExport = new LayerExport(layer);
            layerExports.Add(layerExport);
            LayerAdded?.Invoke(this, new LayerExportEventArgs(layerExport));
        }

        /// <summary>
        /// Layers are matched with Equals and only the first matching entry is removed; a layer
        /// with no entry is ignored without an event.
        /// </summary>
        private void RemoveLayerExport(IVisibleLayer layer)
        {
            var index = layerExports.FindIndex(a => a.Layer.Equals(layer));
            if (index >= 0)
            {
                var layerExport = layerExports[index];

                layerExports.RemoveAt(index);
                LayerRemoved?.Invoke(this, new LayerExportEventArgs(layerExport));
            }
        }

        /// <summary>
        /// Only PluginGuid and HiddenInTreeview changes matter; the layer is listed if it now
        /// qualifies and otherwise its first entry is removed.
        /// </summary>
        private void Layer_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IVisibleLayer.PluginGuid) || e.PropertyName == nameof(IVisibleLayer.HiddenInTreeview))
            {
                IVisibleLayer layer = (IVisibleLayer)sender;

                //if the changed layer became visible in treeview
                if (layer.PluginGuid != PluginGuidHolder.Guid && !layer.HiddenInTreeview)
                {
                    LayerExport layerExport = new LayerExport(layer);
                    layerExports.Add(layerExport);
                    LayerAdded?.Invoke(this, new LayerExportEventArgs(layerExport));
                }
                else
                {
                    //if the changed layer is no longer visible in treeview
                    var index = layerExports.FindIndex(a => a.Layer.Equals(layer));

                    if (index >= 0)
                    {
                        var layerExport = layerExports[index];

                        layerExports.RemoveAt(index);
                        LayerRemoved?.Invoke(this, new LayerExportEventArgs(layerExport));
                    }
                }
            }
        }

        /// <summary>
        /// Fires WorkflowFinished on behalf of MoveNext, with no state change in this class.
        /// </summary>
        private void OnWorkflowFinished()
        {
            WorkflowFinished?.Invoke(this, EventArgs.Empty);
        }

        private void OnCurrentStepChanged()
        {
            // The direction is always Forwards, including when this is raised because
            // CanStartWorkflow changed.
            CurrentStepChanged?.Invoke(this, new StepChangedEventArgs(WorkflowStepDirection.Forwards));
        }

        /// <summary>
        /// CurrentStepChanged follows CanStartChanged, so listeners of either event get notified
        /// when the start condition flips.
        /// </summary>
        private void OnCanStartChanged(bool canStart)
        {
            CanStartChanged?.Invoke(this, canStart);
            OnCurrentStepChanged();
        }

        /// <summary>
        /// The error is logged first and then raised; with no ErrorOccured handler it is only
        /// logged.
        /// </summary>
        private void OnError(Exception exception)
        {
            loggingService.LogError(typeof(ExportWorkflow), "Could not export to Avantage", exception, "OnError");

            ErrorOccured?.Invoke(this, exception);
        }
    }
}
