/*
 * Runs the ML web service client against an in-process MlWebServer holding three installed models,
 * with a new server for each test instance that is disposed after the test. The tests cover
 * licensing of the listed models, how a server error surfaces on the client, and lamella pose
 * detection on a posted bitmap, which is skipped when WPF imaging cannot be loaded.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using MLWebServer;
using MLWS;
using MLWS.Licensing;
using Xunit;

namespace Services.Tests
{
    public sealed class MlwsTests : IDisposable
    {
        /// <summary>
        /// The listing asserts expect the models in this order; only the plain boxes model has
        /// neither Promoted nor Factory set.
        /// </summary>
        private readonly MlWebServer _server = new MlWebServer(new[]
        {
            new InstalledModel { ClassName = "AutoTEM", Name = "lamella-v2", OutputType = "keypoints", Promoted = true },
            new InstalledModel { ClassName = "AutoTEM", Name = "detector", OutputType = "boxes" },
            new InstalledModel { ClassName = "AutoTEM", Name = "factory-detector", OutputType = "boxes", Factory = true }
        });

        // The client's server setting points at the stand-in on this machine.
        private WebService Client() => new WebService(_server.Address, _server.Port);

        public void Dispose() => _server.Dispose();

        [Fact]
        public void LicenseChecker_RefusesWithoutLicenceService()
        {
            Assert.False(new LicenseChecker().IsLicensed("object-detection"));
        }

        [Fact]
        public async Task ListModels_LicensesAllButUserObjectDetection()
        {
            var models = await Client().GetAvailableModelsForInferenceAsync();

            Assert.Equal(new[] { "lamella-v2", "detector", "factory-detector" }, models.Select(m => m.Name));
            // The promoted keypoints model and the factory boxes model are reported licensed; the
            // plain boxes model is not.
            Assert.Equal(new[] { true, false, true }, models.Select(m => m.IsLicensed));
            Assert.False(await Client().IsModelValidForUsage("detector"));
            // An uninstalled name yields false rather than an exception.
            Assert.False(await Client().IsModelValidForUsage("not-installed"));
        }

        [Fact]
        public async Task ServerError_IsThrownWithItsMessage()
        {
            // The exception message is the server's error text unchanged.
            var e = await Assert.ThrowsAsync<HttpRequestException>(() => Client().ListClassModelsAsync("Cryo"));
            Assert.Equal("Unknown class 'Cryo'", e.Message);
            Assert.Equal(new[] { "lamella-v2", "detector", "factory-detector" }, await Client().ListClassModelsAsync("AutoTEM"));
        }

        [WpfImagingFact]
        public async Task LamellaPose_FoundInPostedImage()
        {
            using var image = new Bitmap(40, 30);
            using (var g = Graphics.FromImage(image))
            {
                g.Clear(Color.Black);
                // The white block covers pixels x 10..29 and y 5..12, so its centre is (19.5, 8.5)
                // and its size 20 by 8, the values asserted below.
                g.FillRectangle(Brushes.White, 10, 5, 20, 8);
            }

            var pose = await Client().GetLamellaPoseAsync(image, "lamella-v2", 1.5f);

            Assert.Equal(40, pose.Width);
            var found = Assert.Single(pose.Poses);
            Assert.Equal((19.5, 8.5, 20.0, 8.0), (found.X, found.Y, found.W, found.H));
        }
    }

    /// <summary>
    /// WebService encodes images with WPF imaging (PresentationCore), which Mono does not have.
    /// </summary>
    public sealed class WpfImagingFactAttribute : FactAttribute
    {
        public WpfImagingFactAttribute()
        {
            // Loading the type by its assembly-qualified name returns null when PresentationCore
            // is absent, which marks the test skipped.
            if (Type.GetType("System.Windows.Media.Imaging.BitmapImage, PresentationCore, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") == null)
                Skip = "needs WPF imaging (PresentationCore), not present under Mono";
        }
    }
}
