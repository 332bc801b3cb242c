/*
 * Writes holder definitions as XML, named by the holder Guid, into an XpsHolders folder beside the
 * assembly and reads them back through XpsHolderProvider. After SaveHolderDefinition copies a
 * definition into a project, the provider returns that copy even when the source file changes. A
 * definition without a timestamp is refused with HolderDefinitionException.
 */
using System;
using System.IO;
using Maps.Plugins.Interfaces;
using MapsPlugin.XPS.Manager;
using Moq;
using Xunit;

namespace Xps.Tests
{
    public class HolderTests
    {
        /// <summary>
        /// CreateDirectory leaves an existing folder as it is, so every test instance can run it.
        /// </summary>
        private readonly string definitions = Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(typeof(XpsHolderProvider).Assembly.Location), "XpsHolders")).FullName;
        private readonly Guid holder = Guid.NewGuid(), fiducial = Guid.NewGuid();

        /// <summary>
        /// Passing an empty timeStamp drops the element from the definition.
        /// </summary>
        private string Definition(string name, string timeStamp = "<DefinitionTimeStamp>2024-05-06 07:08:09</DefinitionTimeStamp>") =>
            $@"<HolderDefinition>{timeStamp}<DefinitionVersion>1.2</DefinitionVersion><Name>{name}</Name><Guid>{holder}</Guid>
                <HolderOffset><X>100</X><Y>-50</Y></HolderOffset>
                <FiducialDefinitions><Fiducial><Name>Cross</Name><Guid>{fiducial}</Guid><ReferenceImage><FilePath>cross.png</FilePath></ReferenceImage></Fiducial></FiducialDefinitions>
              </HolderDefinition>";

        [Fact]
        public void AHolderIsInitialisedFromItsDefinitionFileAndThenFromTheProjectsCopy()
        {
            File.WriteAllText(Path.Combine(definitions, holder + ".xml"), Definition("Platter"));
            var holderInfo = Mock.Of<IHolderInfo>(h => h.HolderGuid == holder);
            IHolderProvider provider = new XpsHolderProvider(Mock.Of<IPluginDescriptor>(p => p.PluginGuid == PluginGuidHolder.Guid));
            string project = Path.Combine(Path.GetTempPath(), "xps-holder-" + Guid.NewGuid());

            var definition = provider.GetHolderDefinition(holderInfo, project);
            provider.SaveHolderDefinition(holderInfo, project);
            // Changing the source after the save is what shows, below, that the project's copy is
            // the one read.
            File.WriteAllText(Path.Combine(definitions, holder + ".xml"), Definition("Changed"));

            Assert.Equal("Platter", definition.Name);
            Assert.Equal(new Version(1, 2), definition.DefinitionVersion);
            // The offset's -50 is taken as micrometres.
            Assert.Equal(-50, definition.HolderOffset.Y.Value.Micrometers, 6);
            // The reference image path is resolved against the definitions folder.
            Assert.Equal(Path.Combine(definitions, "cross.png"), definition.FiducialDefinitions[fiducial].ReferenceImage.FilePath);
            Assert.Equal("Platter", provider.GetHolderDefinition(holderInfo, project).Name);
            File.Delete(Path.Combine(definitions, holder + ".xml"));
        }

        [Fact]
        public void ADefinitionWithoutTimeStampIsRefused()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.WriteAllText(file, Definition("Platter", string.Empty));

            var e = Assert.Throws<HolderDefinitionException>(() => XpsHolderDefinition.CreateFromFile(file));
            Assert.Contains("Timestamp not defined", e.Message);
        }
    }
}
