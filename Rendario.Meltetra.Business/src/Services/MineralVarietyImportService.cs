/*
 * Imports mineral varieties from a CSV file. The file is read as text and turned into an in-memory
 * stream, the stream is parsed into records, and each record is passed to the creation service.
 * ParsedMineralCount counts every parsed record, but ImportedMinerals holds only the minerals the
 * creation service returned, so the count can exceed the list's size.
 */
using System.IO;
using System.Text;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using Rendario.Meltetra.Business.Classes;
using Rendario.Meltetra.Business.Interfaces;
using Welteren.Csv;
using NanominService.Core.Services.FileSystemService;

namespace Rendario.Meltetra.Business.Services
{
    public class MineralVarietyImportService : IMineralVarietyImportService
    {
        private readonly IFileSystemService _fileSystemService;
        private readonly IMineralVarietyCreationService _mineralVarietyCreationService;

        public MineralVarietyImportService(IMineralVarietyCreationService mineralVarietyCreationService)
        {
            // File access goes through a native file system service created here rather than one
            // passed to the constructor.
            _fileSystemService = new NativeFileSystemService();
            _mineralVarietyCreationService = mineralVarietyCreationService;
        }
        
        public MineralVarietyImportResult ImportFromPathToCsv(string path)
        {
            MineralVarietyParser parser = new MineralVarietyParser();
            string fileText = _fileSystemService.ReadAllText(path);
            // The parser reads from a stream, so the text is converted back to UTF-8 bytes and
            // wrapped in a MemoryStream.
            byte[] byteArray = Encoding.UTF8.GetBytes(fileText);
            MineralVarietyImportResult importResult = new MineralVarietyImportResult();
            using (MemoryStream stream = new MemoryStream(byteArray))
            {
                var mineralIn = parser.ParseFromStream(stream);
                importResult.ParsedMineralCount = mineralIn.Count;
                //Parse into output, if a mineral already exists with this name, then the mineral will be returned unchanged
                foreach (var mineral in mineralIn)
                {
                    Mineral mineralOut = _mineralVarietyCreationService.CreateMineralVariety(mineral);
                    // A null result from the creation service is left out of the imported list.
                    if (mineralOut != null)
                    {
                        importResult.ImportedMinerals.Add(mineralOut);
                    }
                }
            }

            return importResult;
        }
    }
}
