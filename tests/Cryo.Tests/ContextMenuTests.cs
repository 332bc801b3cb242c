/*
 * Tests the Cryo viewer context menu: making a site, then an ROI and a fiducial inside it, and
 * driving the stage to the site, against a CryoHost that supplies mocked services and real caches
 * and layer management. xUnit creates a new class instance, and therefore a new host, for each
 * test, so layers from one test never reach another. Menu builds a new view model from the host
 * each time it is called.
 */
using System.Linq;
using System.Threading;
using Maps.Plugins.DataTypes;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Moq;
using Plugin.Cryo.Manager;
using Plugin.Cryo.ViewModels;
using Xunit;
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;

namespace Cryo.Tests
{
    public class ContextMenuTests
    {
        private readonly CryoHost host = new CryoHost();

        private ViewerContextMenuViewModel Menu() => new ViewerContextMenuViewModel(host.Of<IApplicationService>().Object, host.Sites,
            new RoiAnnotationManager(host.Caches.RoiParametersCache), new FiducialAnnotationManager(host.Caches.FiducialParametersCache), host.Settings,
            host.Of<ILayersManagerService>().Object, host.Of<ISelectionService>().Object, host.Of<IDialogService>().Object, host.Of<ISystemLockService>().Object,
            host.Of<IDispatcherService>().Object, host.Sem, host.ProjectSettings, host.LayerManager, host.Of<IViewerService>().Object);

        [Fact]
        public void ASiteAnRoiAndAFiducialAreMadeFromTheContextMenuAndTheStageDrivesToTheSite()
        {
            var stack = new Mock<IImageLayer>();
            stack.SetupAllProperties();
            // A z-stack of five planes with plane 3 current and planes 2e-7 m apart. These are the
            // values the ROI must record.
            stack.SetupGet(l => l.NumPlanes).Returns(5);
            stack.SetupGet(l => l.CurrentPlane).Returns(3);
            stack.SetupGet(l => l.ParentVisible).Returns(true);
            stack.Object.Visible = true;
            stack.Object.PlaneSpacing = new LengthValue(2e-7);
            var pick = new ViewerPickResults();
            // Picking at any viewer position returns this stack, hit at its centre.
            pick.Layers.Add(new ViewerPickLayer(stack.Object, 0.5, 0.5));
            host.Of<IViewerService>().Setup(v => v.GetViewerPos(It.IsAny<Rendario.Applications.Perseus.Base.Types.Position>())).Returns(new ViewerPosition(0, 0));
            host.Of<IViewerService>().Setup(v => v.Pick(It.IsAny<ViewerPosition>())).Returns(pick);
            // The lamella-layer choice dialog is answered with Ok, so the commands go on without
            // user input.
            host.Of<IDialogService>().Setup(d => d.ShowCustomContentDialog(It.IsAny<string>(), It.IsAny<PickLamellaLayerViewModel>(), MessageDialog.ButtonPreset.OkCancel, It.IsAny<System.Windows.HorizontalAlignment>(), true))
                .Returns(MessageDialog.Result.Ok);
            var menu = Menu();

            // Command arguments are "x;y" positions in meters; here the site is placed at x 0.001
            // and y 0.002.
            menu.SiteHereCommand.Execute("0.001;0.002");
            // Selecting the stack gives the ROI command the plane to record.
            host.Of<ISelectionService>().SetupGet(s => s.CurrentLayer).Returns(stack.Object);
            menu.RoiCommand.Execute("0.0011;0.0021");
            menu.FiducialCommand.Execute("0.0012;0.0022");

            var site = host.Layers[0];
            Assert.True(host.LayerManager.IsLayerOfType(site, LayerType.Lamella));
            Assert.Equal(0.002, site.Origin.Y.Value.Meters, 9);
            // The ROI is found among the site's child layers by its display name, and its
            // parameters hold the stack's current plane and spacing.
            var roi = (RoiParameters)host.LayerManager.GetParameters(site.Layers.Single(l => l.DisplayName == "ROI"));
            Assert.Equal(3, roi.PlaneIndex);
            Assert.Equal(2e-7, roi.PlaneSpacing.Meters, 12);
            Assert.True(host.LayerManager.IsLayerOfType(site.Layers.Single(l => l.DisplayName == "Fiducial"), LayerType.Fiducial));

            var arrived = new ManualResetEventSlim();
            // The event is hooked before the drive starts, so the first stage position change is
            // not missed.
            host.Sem.Stage.CurrentMechanicalPositionChanged += (s, e) => arrived.Set();
            var siteView = new SiteViewModel(site, (SiteParameters)host.LayerManager.GetParameters(site), host.ProjectSettings, host.Settings, host.Sem,
                host.Of<IApplicationService>().Object, host.Of<ISystemLockService>().Object, host.Of<IDataStorageService>().Object, host.Of<IDispatcherService>().Object, host, host.Sites);
            siteView.DriveToMappingCommand.Execute(null);

            // Wait gives up after five seconds, so a stage that never moves fails the test instead
            // of hanging it.
            Assert.True(arrived.Wait(5000));
            // The stage ends at the site's x and y.
            Assert.Equal(0.001, host.Sem.CurrentStagePosition.X.Value.Meters, 9);
            Assert.Equal(0.002, host.Sem.CurrentStagePosition.Y.Value.Meters, 9);
        }

        [Fact]
        public void WithoutAZStackSelectedNoRoiIsMade()
        {
            Menu().SiteHereCommand.Execute("0.001;0.002");
            // The selected layer is the site itself, not a z-stack, so there is no plane to read.
            host.Of<ISelectionService>().SetupGet(s => s.CurrentLayer).Returns(host.Layers[0]);

            Menu().RoiCommand.Execute("0.001;0.002");

            // The site is still the only layer, since no ROI was added.
            Assert.Single(host.Layers);
            host.Of<IDialogService>().Verify(d => d.ShowMessage("Cannot find selected plane", It.IsAny<string>(), MessageDialog.ButtonPreset.Ok, MessageDialog.DialogIcon.Warning));
        }
    }
}
