/*
 * Checks PhenomHolderProvider and PhenomHolderAlignService against a connected microscope, with
 * one holder Guid used in both tests. The provider must yield the holder definition and its offset
 * for the connected microscope type. Aligning must move the stage to the fiducial and set the
 * field width given in the fiducial parameters.
 */
using System;
using System.IO;
using System.Linq;
using Maps.Plugin.Phenom.Manager;
using Maps.Plugins.Interfaces;
using Moq;
using Rendario.Applications.Perseus.Base.Types;
using Xunit;

namespace Phenom.Tests
{
    public class HolderTests
    {
        /// <summary>
        /// Both tests build their IHolderInfo from this Guid, so the provider and the align service
        /// look up the same holder.
        /// </summary>
        private static readonly Guid StandardHolder = new Guid("0d5c3f5e-6b1a-4e0f-9a53-2f6f1c1b7a10");

        [Fact]
        public void HolderDefinitionGivesTheOffsetOfTheConnectedMicroscopeType()
        {
            var world = new TestWorld();
            using (world.ConnectToRunningSem())
            {
                var provider = new PhenomHolderProvider(world.Microscope, Descriptor());
                var holder = Mock.Of<IHolderInfo>(h => h.HolderGuid == StandardHolder);

                var definition = provider.GetHolderDefinition(holder, world.ProjectFolder);

                Assert.Contains(provider.GetHolderDefinitionFiles(), f => Path.GetFileName(f) == "StandardSampleHolder.xml");
                Assert.Equal("Standard sample holder", definition.Name);
                // The offset is read back in metres: 100 µm in X and -50 µm in Y.
                Assert.Equal(100e-6, definition.HolderOffset.X.Value.Meters, 12);
                Assert.Equal(-50e-6, definition.HolderOffset.Y.Value.Meters, 12);
            }
        }

        [Fact]
        public void AligningAHolderTakesTheStageToTheFiducialWithItsFieldWidth()
        {
            var world = new TestWorld();
            using (var instrument = world.ConnectToRunningSem())
            {
                // DefaultValue.Mock makes any service looked up through this locator come back as
                // a mock, not null.
                var align = new PhenomHolderAlignService(world.Microscope, new Mock<IServiceLocator> { DefaultValue = DefaultValue.Mock }.Object,
                    Descriptor(), world.SystemLock.Object);
                var holder = Mock.Of<IHolderInfo>(h => h.HolderGuid == StandardHolder);
                var fiducial = Mock.Of<IFiducialInfo>(f => f.Name == "Cross");

                // Holder work is started first, and PrepareFiducialAcquisition is called inside
                // it.
                align.OnStartHolderWork(holder, null, null, false, this);
                // The fiducial at (2 mm, -1 mm) must appear on the instrument as 2e-3 and -1e-3
                // metres, with the 500 µm field width applied.
                align.PrepareFiducialAcquisition(holder, fiducial, new Position(Length.FromMillimeters(2), Length.FromMillimeters(-1)),
                    new PhenomFiducialParameters { Hfw = 500e-6 }, null, true, true, this);

                Assert.Equal(2e-3, instrument.StageX, 9);
                Assert.Equal(-1e-3, instrument.StageY, 9);
                Assert.Equal(500e-6, instrument.Hfw, 9);
            }
        }

        /// <summary>
        /// Only PluginGuid is set up, equal to PluginGuidHolder.Guid, which TestWorld also gives
        /// its layers and data cache.
        /// </summary>
        private static IPluginDescriptor Descriptor() => Mock.Of<IPluginDescriptor>(d => d.PluginGuid == PluginGuidHolder.Guid);
    }
}
