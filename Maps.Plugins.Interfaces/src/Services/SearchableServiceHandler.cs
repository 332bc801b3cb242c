/*
 * Declares the data carriers passed between core and plugins: parameter objects for creating,
 * copying and stitching tile layers, event argument types for viewer, z-stack, panel and stitching
 * notifications, dialog result holders, and a few enums, interfaces and exceptions. Most types
 * only store their constructor arguments in get-only or privately set properties. The logic sits
 * in three places. ViewerInteractionHandler turns an event-based request and response into an
 * awaitable task. The Zenveto reader bases forward reads to a service found through MapsServices
 * and cache one value with a validity flag. The CanceledResults factories of the
 * ViewerInteractionResult subclasses supply the value for the handler's cancel path.
 */
using Maps.Common.Services;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.ZenvetoDataReaderService;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Controls;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;
using System.Windows.Annotations;
using System.Windows.Annotations.Storage;
using Newtonsoft.Json;
using Microsoft.Win32;

namespace Maps.Plugins.Interfaces.Services
{
	/// <summary>
	/// Mutable settings for creating a tile layer; only CreatedFromViewer is fixed after
	/// construction. Neither constructor touches Rows, Columns, TileHfw, ViewerRotation or
	/// HiddenInTreeview, so they stay 0, null and false until assigned.
	/// </summary>
	public class TileLayerCreationParameters
	{
		public string Name { get; set; }

		public string FolderNameOverride { get; set; }

		public ILayerGroup TargetGroup { get; set; }

		public Rendario.Applications.Perseus.Base.Types.Position Position { get; set; }

		public Rendario.Applications.Perseus.Base.Types.Angle? AreaRotation { get; set; }

		public Rendario.Applications.Perseus.Base.Types.Angle? ViewerRotation { get; set; }

		/// <summary>
		/// Set only by the constructors: the first stores its argument, and the second always
		/// passes false through the chain.
		/// </summary>
		public bool CreatedFromViewer { get; private set; }

		public ITileLayerManager TileLayerManager { get; set; }

		public ITileSetTemplate TileSetTemplate { get; set; }

		/// <summary>
		/// Nullable so the position-only constructor can leave the size unset; the full constructor
		/// always fills both Width and Height.
		/// </summary>
		public Rendario.Applications.Perseus.Base.Types.Length? Width { get; set; }
		public Rendario.Applications.Perseus.Base.Types.Length? Height { get; set; }

		public Rendario.Applications.Perseus.Base.Types.Length? TileHfw { get; set; }

		public uint Rows { get; set; }

		public uint Columns { get; set; }

		public bool HiddenInTreeview { get; set; }

		public bool ExpandParent { get; set; }

		public MaskShape Shape { get; set; }

		public bool CoverBounds { get; set; }

		/// <summary>
		/// Sets the defaults every instance starts with, CoverBounds true and a rectangular Shape.
		/// The other constructor chains here first, so it inherits these before assigning the rest.
		/// </summary>
		public TileLayerCreationParameters(Rendario.Applications.Perseus.Base.Types.Position position, bool isLayerCreatedFromViewer)
		{
			Position = position;
			CreatedFromViewer = isLayerCreatedFromViewer;
			CoverBounds = true;
			Shape = MaskShape.Rectangle;
		}

		/// <summary>
		/// Chains with false, so a layer described through this overload never counts as created
		/// from the viewer. When omitted, the optional arguments leave TileSetTemplate and
		/// FolderNameOverride null and ExpandParent true; the position-only overload leaves
		/// ExpandParent false instead.
		/// </summary>
		public TileLayerCreationParameters(string name, ILayerGroup targetGroup, Rendario.Applications.Perseus.Base.Types.Position position, Rendario.Applications.Perseus.Base.Types.Length width, Rendario.Applications.Perseus.Base.Types.Length height, Rendario.Applications.Perseus.Base.Types.Angle layerRotation, ITileLayerManager tileLayerManager, ITileSetTemplate tilesetTemplate = null, string folderNameOverride = null, bool expandParent = true) : this(position, false)
		{
			Name = name;
			FolderNameOverride = folderNameOverride;
			TargetGroup = targetGroup;
			// The single rotation argument goes to AreaRotation only; ViewerRotation stays null.
			AreaRotation = layerRotation;
			TileLayerManager = tileLayerManager;
			TileSetTemplate = tilesetTemplate;
			Width = width;
			Height = height;
			ExpandParent = expandParent;
		}
	}

	/// <summary>
	/// Stores the five constructor arguments unchanged; the setters stay public, so any value can
	/// still be replaced afterwards.
	/// </summary>
	public class TileCopyParameters
	{
		public string Name { get; set; }

		public ILayerGroup TargetGroup { get; set; }

		public Rendario.Applications.Perseus.Base.Types.Position Position { get; set; }

		public Guid TileLayerCopyPluginGuid { get; set; }

		public AcquisitionParameterCopyOptions ParameterCopyOptions { get; set; }

		public TileCopyParameters(string name, ILayerGroup targetGroup, Rendario.Applications.Perseus.Base.Types.Position position, Guid tileLayerCopyPluginGuid, AcquisitionParameterCopyOptions options)
		{
			Name = name;
			TargetGroup = targetGroup;
			Position = position;
			TileLayerCopyPluginGuid = tileLayerCopyPluginGuid;
			ParameterCopyOptions = options;
		}
	}
}
namespace Maps.Plugins.Interfaces.Services
{
	/// <summary>
	/// Immutable record of a drag in the viewer. X and Y are plain doubles while the size uses
	/// Length values, and the viewer rotation at that moment is kept alongside them.
	/// </summary>
	public class ViewerDragData
	{
		public double X { get; private set; }

		public double Y { get; private set; }

		public Rendario.Applications.Perseus.Base.Types.Length Width { get; private set; }

		public Rendario.Applications.Perseus.Base.Types.Length Height { get; private set; }

		public Rendario.Applications.Perseus.Base.Types.Angle ViewerRotation { get; private set; }

		public ViewerDragData(double x, double y, Rendario.Applications.Perseus.Base.Types.Length w, Rendario.Applications.Perseus.Base.Types.Length h, Rendario.Applications.Perseus.Base.Types.Angle viewerRotation)
		{
			X = x;
			Y = y;
			Width = w;
			Height = h;
			ViewerRotation = viewerRotation;
		}
	}

	/// <summary>
	/// Carries one selection in several forms: drag data, a rectangle in client pixels, a WPF
	/// location and a size. The constructor does not check that these agree with each other.
	/// </summary>
	public class AreaSelectionMadeEventArgs : EventArgs
	{
		public System.Drawing.Rectangle ClientSelectionRectangle { get; private set; }

		public System.Windows.Point Location { get; private set; }

		public Rendario.Types.SizeLength Size { get; private set; }

		public ViewerDragData DragData { get; }


		public AreaSelectionMadeEventArgs(ViewerDragData dragData, System.Drawing.Rectangle clientSelectionRectangle, System.Windows.Point location , Rendario.Types.SizeLength size)
		{
			DragData = dragData;
			ClientSelectionRectangle = clientSelectionRectangle;
			Location = location;
			Size = size;
		}
	}

	public class ViewerPosition
	{
		public ViewerPosition(double x, double y)
		{
			X = x;
			Y = y;
		}

		public double X { get; }

		public double Y { get; }
	}

	public class ViewerPickResults
	{
		public List<ViewerPickLayer> Layers { get; } = new List<ViewerPickLayer>();

		/// <summary>
		/// Empty is one instance shared by every caller; because Layers is a live list, anything
		/// added to it is seen by every holder of Empty.
		/// </summary>
		public static ViewerPickResults Empty = new ViewerPickResults();
	}

	/// <summary>
	/// Holds a picked layer, the pick position in that layer's normalized coordinates and the tiles
	/// hit inside it; Tiles starts empty and is filled after construction.
	/// </summary>
	public class ViewerPickLayer
	{
		public List<ViewerPickTile> Tiles { get; } = new List<ViewerPickTile>();

		public ViewerPickLayer(IVisibleLayer layer, double normPosX, double normPosY)
		{
			Layer = layer;
			NormalizedXPosInLayer = normPosX;
			NormalizedYPosInLayer = normPosY;
		}

		public IVisibleLayer Layer { get; }
		public double NormalizedXPosInLayer { get; }
		public double NormalizedYPosInLayer { get; }
	}

	/// <summary>
	/// Identifies a tile by row and column plus the pick position inside that tile, mirroring the
	/// layer-level coordinates of ViewerPickLayer.
	/// </summary>
	public class ViewerPickTile
	{
		public ViewerPickTile(int row, int column, double normPosX, double normPosY)
		{
			Row = row;
			Column = column;
			NormalizedXPosInTile = normPosX;
			NormalizedYPosInTile = normPosY;
		}

		public int Row { get; }
		public int Column { get; }
		public double NormalizedXPosInTile { get; }
		public double NormalizedYPosInTile { get; }
	}
}
namespace Maps.Plugins.Interfaces.Services
{
	public class ChangeWorkflowPanelSizeEventArgs : EventArgs
	{
		public RequestedWorkflowPanelSize Size { get; private set; }

		public ChangeWorkflowPanelSizeEventArgs(RequestedWorkflowPanelSize size)
		{
			Size = size;
		}
	}

	public class ChangeSteppersSizeEventArgs : EventArgs
	{
		public RequestedWorkflowStepperSize Size { get; private set; }

		public ChangeSteppersSizeEventArgs(RequestedWorkflowStepperSize size)
		{
			Size = size;
		}
	}

	/// <summary>
	/// Pairs the panel with the requested visibility; both are fixed at construction.
	/// </summary>
	public class ChangePanelVisibilityEventArgs : EventArgs
	{
		public RequestedPanel RequestedPanel { get; private set; }

		public bool Visible { get; private set; }

		public ChangePanelVisibilityEventArgs(RequestedPanel requestedPanel, bool visible)
		{
			this.RequestedPanel = requestedPanel;
			this.Visible = visible;
		}
	}
}
namespace Maps.Plugins.Interfaces.Services.ZenvetoDataReaderService
{
	/// <summary>
	/// Subclasses implement TryRead for a whole XML node. The generic helpers read child nodes by
	/// passing every argument unchanged to IZenvetoDataReaderService.
	/// </summary>
	public abstract class ZenvetoDataReaderBase : IZenvetoDataReader
	{
		public abstract bool TryRead(System.Xml.XmlNode xmlNode, IZenvetoDataReaderContext context);

		/// <summary>
		/// Resolved through MapsServices on every access rather than cached, so each helper call
		/// performs a fresh lookup.
		/// </summary>
		protected IZenvetoDataReaderService readerService => Maps.Common.Services.MapsServices.GetService<IZenvetoDataReaderService>();

		/// <summary>
		/// The defaultValue is handed to the service along with the rest, and the service decides
		/// when to return it.
		/// </summary>
		public T Read<T>(string childNodeName, System.Xml.XmlNode node, IZenvetoDataReaderContext context, T defaultValue)
		{
			return readerService.Read<T>(childNodeName, node, context, defaultValue);
		}

		public T Read<T>(string childNodeName, System.Xml.XmlNode node, IZenvetoDataReaderContext context)
		{
			return readerService.Read<T>(childNodeName, node, context);
		}

		/// <summary>
		/// result is passed by ref, so the service writes into the caller's variable; the service's
		/// bool is returned as it is.
		/// </summary>
		public bool TryRead<T>(string childNodeName, System.Xml.XmlNode node, IZenvetoDataReaderContext context, ref T result)
		{
			return readerService.TryRead<T>(childNodeName, node, context, ref result);
		}
	}

	/// <summary>
	/// Adds a one-slot cache for a value a subclass has read. readValueValid separates nothing read
	/// from a read value that equals default(T). On an int reader, after SetValue(0) TryGetValue
	/// returns true with 0, while after ResetValue it returns false.
	/// </summary>
	public abstract class ZenvetoDataValueReaderBase<T> : ZenvetoDataReaderBase, IZenvetoDataValueReader<T>
	{
		T readValue;
		bool readValueValid;

		/// <summary>
		/// Clears both the flag and the stored value, so no stale reference is kept after a reset.
		/// </summary>
		protected void ResetValue()
		{
			readValueValid = false;
			readValue = default(T);
		}

		protected void SetValue(T v)
		{
			readValue = v;
			readValueValid = true;
		}

		/// <summary>
		/// With no value set, outValue keeps whatever the caller passed in, since it is ref rather
		/// than out, so callers must check the return value and not the variable.
		/// </summary>
		public bool TryGetValue(ref T outValue)
		{
			if (readValueValid)
			{
				outValue = readValue;
				return true;
			}

			return false;
		}
	}
}
namespace Maps.Plugins.Interfaces.Services
{
	/// <summary>
	/// The four values are privately set and only the constructor assigns them, so an instance
	/// cannot change after it is built.
	/// </summary>
	public class ZStackBrowserSettings
	{
		public ZStackBrowserSettings(int numRows, int numColumns, int maxImageResolutionX, int maxImagesCapacityMP)
		{
			NumRows = numRows;
			NumColumns = numColumns;
			MaxImageResolutionX = maxImageResolutionX;
			MaxImagesCapacityMB = maxImagesCapacityMP;
		}

		/// <summary>
		/// Builds a new instance from the four current values; since none can change, copy and
		/// original stay equal.
		/// </summary>
		public ZStackBrowserSettings Clone()
		{
			return new ZStackBrowserSettings(NumRows, NumColumns, MaxImageResolutionX, MaxImagesCapacityMB);
		}

		public int NumRows { get; private set; }
		public int NumColumns { get; private set; }

		public int MaxImageResolutionX { get; private set; }
		public int MaxImagesCapacityMB { get; private set; }

		/// <summary>
		/// Default is a 3 by 3 grid with 2048 for both the resolution and the capacity limit. It is
		/// a public static field, so assigning another instance to it changes the default for all
		/// later readers.
		/// </summary>
		public static ZStackBrowserSettings Default = new ZStackBrowserSettings(3, 3, 2048, 2048);
	}

	public class StatusArgs : EventArgs
	{
		public StatusArgs(bool enabled)
		{
			Enabled = enabled;
		}

		public bool Enabled { get; private set; }
	}

	public class ZStackSettingsEventArgs : EventArgs
	{
		public ZStackSettingsEventArgs(ZStackBrowserSettings settings)
		{
			Settings = settings;
		}

		public ZStackBrowserSettings Settings { get; private set; }
	}

	/// <summary>
	/// Reports a switch between layers with the plane index each was on; the constructor order is
	/// old layer, old plane, new layer, new plane.
	/// </summary>
	public class ZStackTileLayerChangedEventArgs : EventArgs
	{
		public ZStackTileLayerChangedEventArgs(ITileLayer oldLayer, int oldPlane, ITileLayer newLayer, int newPlane)
		{
			OldLayer = oldLayer;
			NewLayer = newLayer;
			OldPlaneIndex = oldPlane;
			NewPlaneIndex = newPlane;
		}

		public ITileLayer OldLayer { get; private set; }
		public ITileLayer NewLayer { get; private set; }

		public int OldPlaneIndex { get; private set; }
		public int NewPlaneIndex { get; private set; }
	}

	/// <summary>
	/// IsValid starts true and is the only settable property, so a handler marks the plane invalid
	/// by setting it false; with no handler, or handlers that leave it alone, the plane counts as
	/// valid.
	/// </summary>
	public class ZStackValidatePlaneEventArgs : EventArgs
	{
		public ZStackValidatePlaneEventArgs(ITileLayer tileLayer, int planeIndex)
		{
			TileLayer = tileLayer;
			PlaneIndex = planeIndex;
			IsValid = true;
		}

		public ITileLayer TileLayer { get; private set; }
		public int PlaneIndex { get; private set; }

		public bool IsValid { get; set; }
	}

	public class ZStackPlaneChangedEventArgs : EventArgs
	{
		public ZStackPlaneChangedEventArgs(ITileLayer tileLayer, int oldPlane, int newPlane)
		{
			TileLayer = tileLayer;
			OldPlaneIndex = oldPlane;
			NewPlaneIndex = newPlane;

			// Starts with empty text and priority 0, so IsNewPlaneTextSet stays false until text
			// is supplied.
			NewPlaneText = string.Empty;
			NewPlaneTextPriority = 0;
		}

		/// <summary>
		/// Overwrites text and priority unconditionally; the priority is only stored, never
		/// compared with the current one, so within this class the last call wins.
		/// </summary>
		public void SetNewPlaneText(string text, int priority)
		{
			NewPlaneText = text;
			NewPlaneTextPriority = priority;
		}

		/// <summary>
		/// Returns whether or not the NewPlaneText value has been set to a non-empty string.
		/// </summary>
		public bool IsNewPlaneTextSet()
		{
			// Null counts as unset too: after SetNewPlaneText(null, 5) this returns false even
			// though the priority is 5.
			return !string.IsNullOrEmpty(NewPlaneText);
		}

		public ITileLayer TileLayer { get; private set; }
		public int OldPlaneIndex { get; private set; }
		public int NewPlaneIndex { get; private set; }
		public string NewPlaneText { get; private set; }

		public int NewPlaneTextPriority { get; private set; }
	}

	public class ZStackResetPlaneChangedEventArgs : EventArgs
	{
		public ZStackResetPlaneChangedEventArgs()
		{
		}
	}
}
namespace Maps.Plugins.Interfaces.Services
{
	/// <summary>
	/// Fixed at construction: every property is get-only except UseCalculatedPositions, which can
	/// still be switched later. The three trailing arguments are optional and default to no target
	/// width, no custom size and false.
	/// </summary>
	public class QueueStitchJobParameters
	{
		public ITileLayer TileLayer { get; }

		public string ImageDirectory { get; }

		public string TargetFilename { get; }

		public bool ClipBoundaries { get; }

		public bool BlendTiles { get; }

		public bool Flattened { get; }

		public bool ImportPyramidToProject { get; }

		public bool ExportToImage { get; }

		public bool WaitForRegistration { get; }

		public bool Autorun { get; }

		public bool AddScaleBar { get; }

		public bool NormalizeBrightness { get; }

		public int? TargetImagePixelWidth { get; }

		public System.Drawing.Size? CustomSize { get; }

		public bool UseCalculatedPositions { get; set; }

		public QueueStitchJobParameters(ITileLayer tileLayer, string imageDirectory, string targetFilename, bool clipBoundaries, bool blendTiles, bool flattened, bool importPyramidToProject, bool exportToImage, bool waitForRegistration, bool autorun, bool addScaleBar, bool normalizeBrightness, int? targetImagePixelWidth = null, System.Drawing.Size? customSize = null, bool useCalculatedPositions = false)
		{
			TileLayer = tileLayer;
			ImageDirectory = imageDirectory;
			TargetFilename = targetFilename;
			ClipBoundaries = clipBoundaries;
			BlendTiles = blendTiles;
			Flattened = flattened;
			ImportPyramidToProject = importPyramidToProject;
			ExportToImage = exportToImage;
			WaitForRegistration = waitForRegistration;
			Autorun = autorun;
			AddScaleBar = addScaleBar;
			NormalizeBrightness = normalizeBrightness;
			TargetImagePixelWidth = targetImagePixelWidth;
			CustomSize = customSize;
			UseCalculatedPositions = useCalculatedPositions;
		}
	}

	public class InitiateStitchingEventArgs : EventArgs
	{
		/// <summary>
		/// The parameterless constructor leaves TileLayer null until it is assigned.
		/// </summary>
		public ITileLayer TileLayer { get; set; }

		public InitiateStitchingEventArgs()
		{

		}
	}

	public class StitchingCompletedEventArgs : EventArgs
	{
		public StitchingCompletedEventArgs(ITileLayer sourceTileLayer, IMultiChannelVisibleLayer outputImageLayer, string outputFileName)
		{
			SourceTileLayer = sourceTileLayer;
			OutputImageLayer = outputImageLayer;
			OutputFileName = outputFileName;
		}

		public ITileLayer SourceTileLayer { get; private set; }
		public IMultiChannelVisibleLayer OutputImageLayer { get; private set; }

		public string OutputFileName { get; private set; }
	}
}
namespace Maps.Plugins.Interfaces.Services
{
	public class StitchingStateEventArgs : EventArgs
	{
		/// <summary>
		/// Left at the enum's default value until assigned.
		/// </summary>
		public StitchingState StitchingState { get; set; }

		public StitchingStateEventArgs()
		{
		}
	}

	public class TileSetStitchedCompletionEventArgs : EventArgs
	{
		public ITileLayer TileLayerThatWasStitched
		{
			get;
			private set;
		}

		public IImageLayer ResultingStitchedLayer
		{
			get;
			private set;
		}

		public string StitchingResultTargetFileName
		{
			get;
			private set;
		}

		public TileSetStitchedCompletionEventArgs(ITileLayer tileLayerThatWasStitched, IImageLayer resultingStitchedLayer, string stitchingResultTargetFileName)
		{
			this.TileLayerThatWasStitched = tileLayerThatWasStitched;
			this.ResultingStitchedLayer = resultingStitchedLayer;
			this.StitchingResultTargetFileName = stitchingResultTargetFileName;
		}
	}
}
namespace Maps.Plugins.Interfaces.Services
{
	/// <summary>
	/// Base for viewer interaction results. Canceled defaults to false and only subclasses can set
	/// it; each subclass here offers a CanceledResults property that builds a fresh canceled
	/// instance, usable as the cancel factory of ViewerInteractionHandler.
	/// </summary>
	public abstract class ViewerInteractionResult
	{
		public bool Canceled { get; protected set; }
	}

	public class AreaSelectionDetails : ViewerInteractionResult
	{
		public ViewerDragData DragData { get; }
		public System.Drawing.Size IdealImageSize { get; }

		public AreaSelectionDetails(ViewerDragData dragData, System.Drawing.Size idealImageSize)
		{
			DragData = dragData;
			IdealImageSize = idealImageSize;
			Canceled = false;
		}

		/// <summary>
		/// Returns a new object on each access, so callers never share a canceled instance;
		/// DragData is null and IdealImageSize is 0 by 0 in it.
		/// </summary>
		public static AreaSelectionDetails CanceledResults
		{
			get { return new AreaSelectionDetails(); }
		}

		/// <summary>
		/// Protected so ImageFromViewerRegionDetails can reuse it: that class's private constructor
		/// calls this one implicitly and so also ends up canceled.
		/// </summary>
		protected AreaSelectionDetails()
		{
			Canceled = true;
		}
	}

	public class FreeHandStageCoordinates : ViewerInteractionResult
	{
		public System.Collections.Generic.List<Rendario.Applications.Perseus.Base.Types.Position> StagePoints { get; private set; }

		public FreeHandStageCoordinates(System.Collections.Generic.List<Rendario.Applications.Perseus.Base.Types.Position> stagePoints)
		{
			StagePoints = stagePoints;
		}

		/// <summary>
		/// A new canceled instance per access with StagePoints null, so check Canceled before using
		/// the points.
		/// </summary>
		public static FreeHandStageCoordinates CanceledResults
		{
			get { return new FreeHandStageCoordinates(); }
		}

		private FreeHandStageCoordinates()
		{
			Canceled = true;
		}
	}

	public class ImageFromViewerRegionDetails : AreaSelectionDetails
	{
		public System.Drawing.Bitmap Image { get; }

		/// <summary>
		/// Passes Size.Empty as the ideal size, so IdealImageSize is always 0 by 0 for this type.
		/// </summary>
		public ImageFromViewerRegionDetails(ViewerDragData dragData, System.Drawing.Bitmap image) : base(dragData, System.Drawing.Size.Empty)
		{
			Image = image;
		}

		/// <summary>
		/// new hides the base property so that the call on this type yields this subclass; Image is
		/// null and Canceled is true through the base constructor.
		/// </summary>
		public static new ImageFromViewerRegionDetails CanceledResults
		{
			get { return new ImageFromViewerRegionDetails(); }
		}

		/// <summary>
		/// Looks empty but runs the protected base constructor, which is what sets Canceled.
		/// </summary>
		private ImageFromViewerRegionDetails()
		{
		}
	}

	public class LineSelectEventArgs : ViewerInteractionResult
	{
		public System.Collections.Generic.List<Rendario.Applications.Perseus.Base.Types.Position> Points { get; private set; }

		public Rendario.Applications.Perseus.Base.Types.Angle ViewerRotation { get; private set; }

		public LineSelectEventArgs(System.Collections.Generic.List<Rendario.Applications.Perseus.Base.Types.Position> points, Rendario.Applications.Perseus.Base.Types.Angle viewerRotation)
		{
			Points = points;
			ViewerRotation = viewerRotation;
		}

		/// <summary>
		/// In the canceled instance Points is null and ViewerRotation keeps its default value.
		/// </summary>
		public static LineSelectEventArgs CanceledResults
		{
			get { return new LineSelectEventArgs(); }
		}

		private LineSelectEventArgs()
		{
			Canceled = true;
		}
	}

	/// <summary>
	/// Keeps a reference to the list it is given rather than a copy, exposed as an IList;
	/// UseViewerRotation defaults to false.
	/// </summary>
	public class StagePointGraphic : ICurscorGraphics
	{
		public System.Collections.Generic.IList<Rendario.Applications.Perseus.Base.Types.Position> OffsetPolygon { get; private set; }

		public bool UseViewerRotation { get; private set; }

		public StagePointGraphic(List<Rendario.Applications.Perseus.Base.Types.Position> offsetPolygon, bool useViewerRotation = false)
		{
			OffsetPolygon = offsetPolygon;
			UseViewerRotation = useViewerRotation;
		}
	}

	public class ViewerImageCreationEventArgs : EventArgs
	{
		public Rendario.Applications.Perseus.Base.Types.Position StagePosition { get; }
		public Rendario.Types.SizeLength RegionSize { get; }
		public System.Drawing.Size TargetImageSize { get; }

		public Rendario.Applications.Perseus.Base.Types.Angle ViewerRotation { get; }

		public ViewerImageCreationEventArgs(Rendario.Applications.Perseus.Base.Types.Position stagePos, Rendario.Types.SizeLength regionSize, System.Drawing.Size targetImageSize , Rendario.Applications.Perseus.Base.Types.Angle viewerRotation)
		{
			StagePosition = stagePos;
			RegionSize = regionSize;
			TargetImageSize = targetImageSize;
			ViewerRotation = viewerRotation;
		}
	}
}
namespace Maps.Plugins.Interfaces.Services
{
	/// <summary>
	/// Class to manage interaction between core and plugins that may take an (arbitrary amount of) time to acquire user input.
	/// The "value" should be as minimal as possible. It's used to specify when there's some threading event that should be used
	/// to trigger further processing (the result of which will be returned back in the initial response to the plugin).
	/// </summary>
	public class ViewerInteractionHandler<ActionReturnValue, ParameterType> : IDisposable
		where ActionReturnValue : ViewerInteractionResult
		where ParameterType : class
	{
		/// <summary>
		/// One handle serves every request: it is reset at the start of each wait and set by the
		/// response or the cancel handler, so requests that overlap in time share it.
		/// </summary>
		private readonly System.Threading.ManualResetEvent waitHandle;

		/// <summary>
		/// Lets Dispose run its cleanup at most once.
		/// </summary>
		private bool disposedValue;

		/// <summary>
		/// Raised on the pool thread after the request delegate returns and just before blocking,
		/// so subscribers run on that thread, not the caller's.
		/// </summary>
		public event EventHandler WaitingOnCoreRequestToComplete;

		/// <summary>
		/// Private events used as per-call listener lists: each wait attaches its own handlers and
		/// detaches them in finally, and SetResponseFromCore and NotifyCoreActionCancelled raise
		/// them.
		/// </summary>
		private event EventHandler<ActionReturnValue> coreActionComplete;
		private event EventHandler coreActionCancelled;

		/// <summary>
		/// Invoked without a null check, so the delegate given to the constructor must not be null.
		/// </summary>
		private event Action<ParameterType> coreActionRequest;

		/// <summary>
		/// Factory for the result a cancelled request returns, for example
		/// AreaSelectionDetails.CanceledResults.
		/// </summary>
		private Func<ActionReturnValue> cancelledValue;

		public ViewerInteractionHandler(Action<ParameterType> coreActionRequest, Func<ActionReturnValue> cancelledValue)
		{
			this.coreActionRequest = coreActionRequest;
			this.cancelledValue = cancelledValue;
			// The handle starts unset; nothing waits on it until CoreRequest runs.
			waitHandle = new System.Threading.ManualResetEvent(false);
		}

		/// <summary>
		/// Core has requested something that will take time in the plugin.
		/// </summary>
		/// <param name="input">Input value from Core.</param>
		/// <returns>Object returned from Plugin after the requested operation completes.</returns>
		public async Task<ActionReturnValue> CoreRequest(ParameterType input = null)
		{
			// Awaiting frees the calling thread while a pool thread blocks on the handle. The task
			// completes only after a response or a cancel arrives; with neither, it never
			// completes.
			return await WaitForCoreRequestToComplete(input);
		}

		/// <summary>
		/// Plugin operation that was requested has completed. Plugin is returning something back to Core.
		/// </summary>
		/// <param name="result">The result of the operation.</param>
		public void SetResponseFromCore(ActionReturnValue result)
		{
			// Reaches only the handler of a wait in progress; with no request waiting the event
			// has no subscribers and the result is dropped.
			this.coreActionComplete?.Invoke(this, result);
		}

		public void NotifyCoreActionCancelled()
		{
			// The waiting call then takes its result from the cancelledValue factory instead of
			// from a caller.
			this.coreActionCancelled?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Order: Reset, attach handlers, call the request delegate, raise
		/// WaitingOnCoreRequestToComplete, block. When SetResponseFromCore(x) runs on any thread,
		/// the handler stores x and sets the handle; WaitOne returns, finally detaches both
		/// handlers and x is returned.
		/// </summary>
		private async Task<ActionReturnValue> WaitForCoreRequestToComplete(ParameterType input)
		{
			// Written by a handler before it sets the handle and read only after the wait has
			// ended.
			ActionReturnValue result = default(ActionReturnValue);

			await Task.Run(() =>
			{

				EventHandler<ActionReturnValue> h = (o,e) =>
				{
					result = e;
					waitHandle.Set();
				};

				EventHandler r = (o, e) =>
				{
					result = cancelledValue();
					waitHandle.Set();
				};

				try
				{
					// Clears a set state left by the previous request; without it WaitOne would
					// return at once with default(ActionReturnValue).
					this.waitHandle.Reset();
					// Both handlers are attached before the request is raised, so a response or a
					// cancel delivered from inside the request is still caught.
					this.coreActionComplete += h;
					this.coreActionCancelled += r;
					// If the delegate throws, finally still detaches the handlers and the
					// exception reaches the CoreRequest caller through the awaited task.
					this.coreActionRequest(input);

					this.WaitingOnCoreRequestToComplete?.Invoke(this, EventArgs.Empty);

					// Blocks the pool thread with no timeout.
					this.waitHandle.WaitOne();
				}
				finally
				{
					// Detaching stops later responses from reaching a finished wait and keeps
					// handlers from piling up across requests.
					this.coreActionComplete -= h;
					this.coreActionCancelled -= r;
				}
			});

			return result;
		}

		/// <summary>
		/// Releases the handle only on the disposing path; disposedValue makes repeated calls do
		/// nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					this.waitHandle.Dispose();
				}

				disposedValue = true;
			}
		}

		public void Dispose()
		{
			// Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}
	}
}
namespace Maps.Plugins.Interfaces.Services
{
	/// <summary>
	/// Position and viewer rotation come from the constructor; CanceledResults builds a fresh
	/// instance with Canceled true and both values at their defaults.
	/// </summary>
	public class ViewerStagePositionEventArgs : ViewerInteractionResult
	{
		public Rendario.Applications.Perseus.Base.Types.Position StagePositon { get; private set; }

		public Rendario.Applications.Perseus.Base.Types.Angle ViewerRotation { get; private set; }

		public ViewerStagePositionEventArgs(Rendario.Applications.Perseus.Base.Types.Position position, Rendario.Applications.Perseus.Base.Types.Angle viewerRotation)
		{
			StagePositon = position;
			ViewerRotation = viewerRotation;
		}

		public static ViewerStagePositionEventArgs CanceledResults
		{
			get { return new ViewerStagePositionEventArgs(); }
		}

		private ViewerStagePositionEventArgs()
		{
			Canceled = true;
		}
	}
}
namespace Maps.Plugins.Interfaces.Services.DialogService
{
	/// <summary>
	/// Each prompt result pairs the dialog Result with the user's choice; the constructor does not
	/// relate the two, so Value is stored whatever the Result.
	/// </summary>
	public class StringPromptResults
	{
		public DialogFactoryService.Dialogs.MessageDialog.Result Result { get; private set; }
		public string Value { get; private set; }

		public StringPromptResults(DialogFactoryService.Dialogs.MessageDialog.Result result, string value)
		{
			Result = result;
			Value = value;
		}
	}

	public class ColorPromptResults
	{
		public DialogFactoryService.Dialogs.MessageDialog.Result Result { get; private set; }
		public System.Windows.Media.Color Color { get; private set; }

		public ColorPromptResults(DialogFactoryService.Dialogs.MessageDialog.Result result, System.Windows.Media.Color color)
		{
			Result = result;
			Color = color;
		}
	}

	public class DirectoryPromptResults
	{
		public DialogFactoryService.Dialogs.MessageDialog.Result Result { get; private set; }
		public string SelectedPath { get; private set; }

		public DirectoryPromptResults(DialogFactoryService.Dialogs.MessageDialog.Result result, string path)
		{
			Result = result;
			SelectedPath = path;
		}
	}

	public class FilePromptResults
	{
		public DialogFactoryService.Dialogs.MessageDialog.Result Result { get; private set; }
		public string SelectedFilename { get; private set; }
		public int SelectedFilterIndex { get; private set; }

		public FilePromptResults(DialogFactoryService.Dialogs.MessageDialog.Result result, string selectedFilename, int selectedFilterIndex)
		{
			Result = result;
			SelectedFilename = selectedFilename;
			SelectedFilterIndex = selectedFilterIndex;
		}
	}

	/// <summary>
	/// The filename array is stored as given, not copied.
	/// </summary>
	public class MultipleFilesPromptResults
	{
		public DialogFactoryService.Dialogs.MessageDialog.Result Result { get; private set; }
		public string[] SelectedFilenames { get; private set; }

		public MultipleFilesPromptResults(DialogFactoryService.Dialogs.MessageDialog.Result result, string[] selectedFilenames)
		{
			Result = result;
			SelectedFilenames = selectedFilenames;
		}
	}
}
namespace Maps.Plugins.Interfaces
{
	public enum AlignmentType
	{
		LayerAlign,
		MagnificationAlign,
		BrightnessContrast
	}

	/// <summary>
	/// Success and RestartNeeded are aliases: Ok and Success are both 0, RestartRequired and
	/// RestartNeeded both 1, then RebootRequired 2, None 3, RequiresPluginRestart 4, Restarted 5,
	/// so comparisons cannot tell an alias from its original.
	/// </summary>
	public enum ApplySettingsResult
	{
		Ok,
		RestartRequired,
		RebootRequired,
		None,
		RequiresPluginRestart,
		Restarted,
		Success = Ok,
		RestartNeeded = RestartRequired
	}
}
namespace Maps.Plugins.Interfaces
{
	/// <summary>
	/// Implementations report changes through INotifyPropertyChanged; the second CopyFrom takes the
	/// same AcquisitionParameterCopyOptions that TileCopyParameters carries.
	/// </summary>
	public interface IAcquisitionParameters : INotifyPropertyChanged
	{
		void Clear();

		void CopyFrom(IAcquisitionParameters iAcquisitionParameters);

		void CopyFrom(IAcquisitionParameters iAcquisitionParameters, AcquisitionParameterCopyOptions options);

		void ResetAcquisition();
	}
}
namespace Maps.Plugins.Interfaces
{
	/// <summary>
	/// ResultAvailable carries plain EventArgs, so listeners get no payload from the event itself.
	/// </summary>
	public interface IAnalyticsAcquisition
	{
		void Acquire(int x, int y);

		event EventHandler ResultAvailable;

		void Stop();
	}
}
namespace Maps.Plugins.Interfaces.Services.DataImportService
{
	public class ImageImportException : Exception
	{
		public string FileName { get; private set; }

		/// <summary>
		/// Chains with a null file name, so FileName is null unless the three-argument form is
		/// used.
		/// </summary>
		public ImageImportException(string message, Exception innerException) : this(message, null, innerException)
		{

		}

		public ImageImportException(string message, string fileName, Exception innerException) : base(message, innerException)
		{
			FileName = fileName;
		}
	}
}
namespace Maps.Plugins.Interfaces.Services.AnalyticsService.AnalyticsProvider.Dataset
{
	/// <summary>
	/// CoreImages starts as an empty list rather than null, and X, Y and Z start at 0.
	/// </summary>
	public class AcquisitionParameters
	{
		public List<ImageInfo> CoreImages { get; set; } = new List<ImageInfo>();

		public int X { get; set; }
		public int Y { get; set; }
		public int Z { get; set; }
	}

	public class ImageInfo
	{
		public Rendario.Imaging.AdornedImage RawImage { get; }
		public string ImagePath { get; }

		public ImageInfo(Rendario.Imaging.AdornedImage rawImage, string imagePath)
		{
			RawImage = rawImage;
			ImagePath = imagePath;
		}
	}
}
namespace Maps.Plugins.Interfaces.Exceptions
{
	public class NoProjectException : Exception
	{
		/// <summary>
		/// Always carries the same fixed message and no inner exception.
		/// </summary>
		public NoProjectException() : base("No project is currently loaded.")
		{
		}
	}
}
namespace Rendario.Applications.Perseus.Plugin.Interfaces.Controls
{
	public interface IAppendable<T>
	{
		void Append(T toAppend);
		bool IsChild { get; }
	}
}
namespace Rendario.Applications.Perseus.Plugin.Interfaces.Controls
{
	public interface IZStackBrowserTabContent : IPluginDescriptor, Maps.Plugins.Interfaces.Controls.IControl
	{
		string TargetHeader { get; }
	}
}
namespace Maps.Plugins.Interfaces.DataStructures
{
	public class ExportLayersResult
	{
		public enum ExportState
		{
			Cancelled,
			Success,
			Failed
		}

		/// <summary>
		/// Accepts any combination of values; nothing here ties a non-null Exception to the Failed
		/// state.
		/// </summary>
		public ExportLayersResult(Services.IProject targetProject, ExportState result, Exception exception)
		{
			TargetProject = targetProject;
			Exception = exception;
			Result = result;
		}

		public Services.IProject TargetProject { get; private set; }

		public Exception Exception { get; private set; }

		public ExportState Result { get; private set; }
	}
}
namespace Rendario.Applications.Perseus.Plugin.Interfaces.Services
{
	public interface IInfoService
	{
		DataStructures.ProjectInfo GetProjectInfo(DataStructures.TileLayerInfo layerInfo);
		List<DataStructures.TileLayerInfo> GetTileLayersInfo(DataStructures.ProjectInfo layerInfo);
	}
}
