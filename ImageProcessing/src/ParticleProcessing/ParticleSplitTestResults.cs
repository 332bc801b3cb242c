/*
 * Records named, timed intermediate images from a particle-splitting run and writes them out as
 * TIFF files. ParticleSplittingTestResults collects steps through AddResult. On SaveResults, each
 * step picks a file name that does not collide in the target directory, writes its Mat, and
 * remembers the path for GetImageResultFile. Disposing the collection disposes every step's Mat,
 * so images passed to AddResult become owned by it.
 */
using System;
using Emgu.CV;
using Emgu.CV.CvEnum;
using System.IO;
using System.Collections.Generic;
using ClassifiedResult.Interface.Particles;
using Rendario.Applications.SelveLix.Database.ParticleReading;

namespace ImageProcessing.ParticleProcessing
{
    public class ParticleSplittingStepResult : IParticleSplittingStepResult, IDisposable
    {
        string fileName;
        private Mat image;

        public TimeSpan ProcessingTime { get; }

        public string Name { get; }

        public ParticleSplittingStepResult(string name, TimeSpan time, Mat image)
        {
            this.Name = name;
            this.ProcessingTime = time;
            this.image = image;
        }

        /// <summary>
        /// The path is chosen and stored even when there is no image to write.
        /// </summary>
        public void SaveResultImage(string directory)
        {
            fileName = Path.Combine(directory, Name + ".tiff");
            fileName = UpdateFileName(fileName);

            if (image != null)
            {
                CvInvoke.Imwrite(fileName, image);
            }
        }

        /// <summary>
        /// Appends an increasing counter until the name is free: if "Step.tiff" exists, it tries
        /// "Step (2).tiff", then "Step (3).tiff".
        /// </summary>
        string UpdateFileName(string fileName)
        {
            string extension = Path.GetExtension(fileName);
            string filenameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
            string directory = Path.GetDirectoryName(fileName);
            var output = fileName;
            int i = 2;
            while (File.Exists(output))
            {
                output = Path.Combine(directory, $"{filenameWithoutExtension} ({i}){extension}");
                i++;
            }

            return output;
        }

        /// <summary>
        /// Returns null until SaveResultImage has run.
        /// </summary>
        public string GetImageResultFile()
        {
            if (!string.IsNullOrEmpty(fileName))
            {
                return fileName;
            }

            return fileName;
        }

        public void Dispose()
        {
            this.image?.Dispose();
        }
    }

    public class ParticleSplittingTestResults : IParticleSplittingTestResults, IDisposable
    {
        public TimeSpan TotalProcessingTime { get; set; }

        public List<IParticleSplittingStepResult> StepResults { get; } = new List<IParticleSplittingStepResult>();

        public void SaveResults(string destionationDir)
        {
            foreach (var step in StepResults)
            {
                step.SaveResultImage(destionationDir);
            }
        }

        public void AddResult(string processName, TimeSpan timeItTook, Mat resultingImage)
        {
            ParticleSplittingStepResult step = new ParticleSplittingStepResult(processName, timeItTook, resultingImage);
            StepResults.Add(step);
        }

        /// <summary>
        /// The cast relies on AddResult being the only source of entries, and AddResult adds only
        /// ParticleSplittingStepResult.
        /// </summary>
        public void Dispose()
        {
            foreach (var step in StepResults)
            {
                ((ParticleSplittingStepResult)step).Dispose();
            }
        }
    }
}
