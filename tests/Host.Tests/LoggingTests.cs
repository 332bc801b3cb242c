/*
 * Tests the mixed logging service and the binary log writer by writing entries to files in fresh
 * temporary folders and reading those files back as text. FolderLogConfigurator supplies two log
 * definitions, a verbose text log in the folder and a project-scoped binary log, and the licensing
 * tests reuse it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Maps.LoggingService;
using Serilog.Events;
using Xunit;

namespace Host.Tests
{
    public class LoggingTests
    {
        internal class FolderLogConfigurator : ILogConfigurator
        {
            public FolderLogConfigurator(string folder) { LogLocation = folder; }
            public string LogLocation { get; }
            /// <summary>
            /// The binary log's path is relative; the first test expects that file to appear in the
            /// folder passed to SetNewProjectPath. Each size of 1 &lt;&lt; 20 is 1,048,576 bytes.
            /// </summary>
            public LogConfig[] ReadLogConfigurations() => new[]
            {
                new LogConfig { LogPath = Path.Combine(LogLocation, "maps.log"), LogFileSize = 1 << 20, MinimalLevel = LogEventLevel.Verbose },
                new LogConfig { LogPath = "project.bin", LogFileSize = 1 << 20, IsBinary = true, HasProjectScope = true, MinimalLevel = LogEventLevel.Information }
            };
        }

        private static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "maps-log-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static string ReadShared(string path)
        {
            // FileShare.ReadWrite lets the file be read while a writer may still hold it open, and
            // the whole content is decoded as UTF-8, binary log included, so Contains can find the
            // message text.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return Encoding.UTF8.GetString(new BinaryReader(stream).ReadBytes((int)stream.Length));
        }

        [Fact]
        public void EntryReachesTextAndBinaryLog()
        {
            var folder = NewFolder();
            var logging = new MixedLoggingService(new FolderLogConfigurator(folder));
            logging.SetNewProjectPath(folder);
            logging.LogInfo(typeof(LoggingTests), "stage moved to origin");
            logging.CloseProjectRelatedLogs();

            Assert.Contains("[LoggingTests] EntryReachesTextAndBinaryLog: stage moved to origin", ReadShared(Path.Combine(folder, "maps.log")));
            Assert.Contains("EntryReachesTextAndBinaryLog: stage moved to origin", ReadShared(Path.Combine(folder, "project.bin")));
        }

        [Fact]
        public void OverlongMessageIsSplit()
        {
            var file = Path.Combine(NewFolder(), "split.bin");
            using (var writer = new InflatableFileWriter2(file))
                writer.Write(new string('a', 40000), "Test", Rendario.Infra.LogWriter.Severity.Informational, Rendario.Infra.LogWriter.Category.Notification);

            var text = ReadShared(file);
            Assert.Contains("exceeded the length limit (40000 -> 16000)", text);
            // Every character other than a is turned into a space and the runs of a are measured;
            // runs of length one are dropped so a stray a in the surrounding text is not counted.
            // Forty thousand characters against the 16000 limit give 16000, 16000 and 8000.
            var lengths = string.Concat(text.Select(c => c == 'a' ? 'a' : ' ')).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(r => r.Length).Where(l => l > 1).ToArray();
            Assert.Equal(new[] { 16000, 16000, 8000 }, lengths);
        }
    }
}
