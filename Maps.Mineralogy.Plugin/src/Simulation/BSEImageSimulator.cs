using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using Maps.Common.OpenCV;


namespace Maps.Mineralogy.Plugin.Simulation
{
    /// <summary>
    /// This class handles copying the sample image
    /// into the final folder for the mineralogy plugin
    /// </summary>
    public class BSEImageSimulator : IDisposable
    {
        /// <summary>
        /// Owns a temporary copy of the embedded sample image; the file is removed on Dispose.
        /// </summary>
        private readonly IOpenCV openCV;
        private readonly string simulatedBSEImageFile;


        /// <summary>
        /// Initializes a new instance of the <see cref="BSEImageSimulator"/> class.
        /// </summary>
        /// <param name="openCV">The open cv.</param>
        public BSEImageSimulator(IOpenCV openCV)
        {
            this.openCV = openCV;
            var executingAssembly = Assembly.GetAssembly(typeof(BSEImageSimulator));
            // The resource name must match the embedded resource path exactly, or the stream is
            // null.
            this.simulatedBSEImageFile = LoadImage(executingAssembly, "Maps.Mineralogy.Plugin.Simulation.Images.Particles1.tif");
        }

        /// <summary>
        /// Releases all resources used by this class
        /// </summary>
        public void Dispose()
        {
            // Deletion errors are swallowed so disposal never throws, for example when the file is
            // still open elsewhere.
            if (File.Exists(this.simulatedBSEImageFile))
            {
                try
                {
                    File.Delete(this.simulatedBSEImageFile);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Saves the simulator image.
        /// </summary>
        /// <param name="resolution">The resolution.</param>
        /// <param name="fullPath">The full path.</param>
        public void SaveSimulatorImage(Size resolution, string fullPath)
        {
            // Overwrites any existing file at the target, then resizes it in place to the
            // requested resolution.
            File.Copy(this.simulatedBSEImageFile, fullPath, true);
            this.openCV.ResizeImage(fullPath, resolution);
        }

        private string LoadImage(Assembly assembly, string resourceName)
        {
            using (var stream = assembly.GetManifestResourceStream(resourceName))
            {
                return openCV.OpenImageFromStream(stream);
            }
        }
    }
}
