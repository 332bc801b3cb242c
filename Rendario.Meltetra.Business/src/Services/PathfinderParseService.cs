using Rendario.Meltetra.Business.Interfaces;
using Welteren.BasicTypes.Pathfinder;
using NanominService.Core.Services.FileSystemService;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Rendario.Meltetra.Business.Services
{
    /// <summary>
    /// There's a lot of domain knowledge built into this class. Some of it relates to how Pathfinder
    /// names .fzsa files and .bmf files found in the output or "MAP.EDS" directory from a Pathfinder analysis.
    /// For more information about other naming conventions around the output files, please see the
    /// Pathfinder documentation.
    /// </summary>
    public class PathfinderParseService : IPathfinderParseService
    {
        IFileSystemService _fileSystem;

        public PathfinderParseService(IFileSystemService fileSystem)
        {
            _fileSystem = fileSystem;
        }

        /// <summary>
        /// Reads all of the files in a "MAP.EDS" directory and returns a <see cref="Project"/>
        /// containing the "Phases" (minerals) found in the folder.
        /// </summary>
        public Project ParseMapEdsFolder(string folderPath)
        {
            // This method relies on the fact that the .fzsa files in the directory, have the minerals' names.

            var project = new Project()
            {
                Name = Path.GetFileName(folderPath),
            };

            // .fzsa files in the MAP.EDS directory contain important data.
            // .bmf files, however, are just bitmap images.
            var fzsaFilePaths = _fileSystem.GetFilesInDirectory(folderPath, "*.fzsa");

            // Each .fzsa file becomes one phase, added in the order the file system returns the
            // paths; no other file types are read.
            foreach(var fzsaFilePath in fzsaFilePaths)
            {
                project.Phases.Add(ParsePhaseFromFzsaFile(fzsaFilePath));
            }

            return project;
        }

        /// <summary>
        /// Reads a file located at a given file path and returns
        /// a <see cref="Phase"/> containing the height datapoints found in the file.
        /// </summary>
        public Phase ParsePhaseFromFzsaFile(string filePath)
        {
            // The text is re-encoded as UTF-8 so the stream overload can parse it; the file's own
            // name, minus extension, becomes the phase name.
            var fileString = _fileSystem.ReadAllText(filePath);
            using(var ms = new MemoryStream(Encoding.UTF8.GetBytes(fileString)))
            {
                using (var sr = new StreamReader(ms))
                {
                    var phase = ParsePhaseFromFzsaFile(sr);
                    phase.Name = Path.GetFileNameWithoutExtension(filePath);
                    return phase;
                }
            }
        }

        /// <summary>
        /// Reads content from a Pathfinder <see cref="Phase">Phase</see> .fzsa file from a given <see cref="StreamReader">StreamReader</see> and returns
        /// a <see cref="Phase"/> containing the height datapoints found in the file.
        /// </summary>
        public Phase ParsePhaseFromFzsaFile(StreamReader reader)
        {
            var fzsaContent = ParseFzsaContent(reader);

            // Build a list of chemistry entries
            var phase = new Phase
            {
                Chemistry = new List<(int AtomicNumber, float Weight)>()
            };
            // Iterates by atomic-number count, which Validate has already made equal to the
            // concentration count.
            for (int iElement = 0; iElement < fzsaContent.ElementCount; iElement++)
            {
                // Elements with zero or negative weight are dropped, so an element listed in the
                // file may be absent from Chemistry.
                if (fzsaContent.WeightConcentrations[iElement] > 0)
                {
                    phase.Chemistry.Add(
                        (fzsaContent.AtomicNumbers[iElement], fzsaContent.WeightConcentrations[iElement]));
                }
            }

            return phase;
        }

        private FzsaContent ParseFzsaContent(StreamReader reader)
        {
            var content = new FzsaContent();
            string line;

            // Atomic numbers and weights are paired by position, so the nth ATNUM line must match
            // the nth WTCON line.
            while ((line = reader.ReadLine()) != null)
            {
                // Read Atomic Number
                var match = Regex.Match(line, @"##QUANT_ATNUM\W*: \w+, (\d+)");
                if (match.Success)
                {
                    content.AtomicNumbers.Add(int.Parse(match.Groups[1].Value));
                }

                // Read Weight Percent
                match = Regex.Match(line, @"##QUANT_WTCON\W*: \w+, (\-?\d*\.?\d*)");
                if (match.Success)
                {
                    content.WeightConcentrations.Add(float.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture));
                }

                // Because weight concentration data is listed near the end of the file, stop
                // parsing once #SPECTRUM is found to save unnecessary work.
                if (Regex.IsMatch(line, "#SPECTRUM"))
                {
                    // Any ATNUM or WTCON line after #SPECTRUM is ignored.
                    break;
                }
            }

            // Throws when counts differ, for example 5 atomic numbers and 4 concentrations.
            content.Validate();

            return content;
        }

        /// <summary>
        /// Contains important data from a Pathfinder analysis extracted from a
        /// phase .fzsa file. Data included:
        /// - Weight Percentages for each element in the phase
        /// - Atomic Numbers for the elements
        /// </summary>
        private class FzsaContent
        {
            public List<int> AtomicNumbers = new List<int>();
            public List<float> WeightConcentrations = new List<float>();

            /// <summary>
            /// Count of atomic numbers only; it is trusted only after Validate has run.
            /// </summary>
            public int ElementCount => AtomicNumbers.Count;

            /// <summary>
            /// Throws an exception if the content does not contain the correct number of atomic numbers and weight concentrations.
            /// </summary>
            public void Validate()
            {
                if (AtomicNumbers.Count != WeightConcentrations.Count)
                {
                    throw new InvalidOperationException("PathfinderParseService: The number of elements does not match the number of concentrations");
                }
            }
        }
    }
}
