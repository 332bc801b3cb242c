/*
 * Decides whether a file from a Gardatra acquisition can be offloaded. If it can, it also works
 * out the new name for the file and whether the file is moved, copied, deleted or skipped.
 * IsSupportedGardatraFile tries the fractions check, then dark reference, then gain reference, and
 * returns the first match, so each file gets at most one job description. Each check compares the
 * end of the file name, ignoring case, with a known suffix plus the extension of the image format.
 * It builds the target by swapping that ending for the app's own postfix. The chosen action
 * depends on the cached DontDeleteOriginalGardatraFiles setting and, for reference images, on
 * whether the caller wants them stored.
 */
using System;
using System.Configuration;
using System.IO;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Types;
using TemApp.Core.Utilities.Extensions;

namespace Omp.Shared.DMP
{
    /// <summary>
    /// Describes one Gardatra file job; when SkipFile is set, no job is created and OffloadAction is
    /// left at its default.
    /// </summary>
    public class OffloadJobParams
    {
        /// <summary>
        /// The file name as passed to IsSupportedGardatraFile; Target is this same string with the
        /// matched ending rewritten.
        /// </summary>
        public string         Source           { get; set; }

        public string         Target           { get; set; }

        /// <summary>
        /// One of Fractions, DarkReference or GainReference here; OffloadGardatraFiles uses it as
        /// the dictionary key for the scheduled job.
        /// </summary>
        public OffloadImageType OffloadImageType { get; set; }

        /// <summary>
        /// Set only for a reference image that the caller does not want stored while original files
        /// are being kept; the caller must then schedule nothing for it.
        /// </summary>
        public bool             SkipFile         { get; set; }

        public OffloadAction    OffloadAction      { get; set; }
    }
    
    /// <summary>
    /// Classifies Gardatra output files by name suffix and maps each to the renamed target and the
    /// action to take.
    /// </summary>
    public static class GardatraUtils
    {
        /// <summary>
        /// These suffixes sit just before the extension. For each reference type the dash form is
        /// tested before the underscore form, and matching ignores case.
        /// </summary>
        private const           string             K2K3FractionsPostFix       = "_fractions";
        private const           string             OldK2DarkPostFix           = "-dark-ref";
        private const           string             K2K3DarkPostFix            = "_dark";
        private const           string             OldK2GainPostFix           = "-gain-ref";
        private const           string             K2K3GainPostFix            = "_gain";
        
        private readonly static ILogMessage        _log                       = new LogMessage(TemApp.OneOmp.Constants.LogOriginator, typeof(GardatraUtils));

        /// <summary>
        /// Null until the property is first read. After that the configured or assigned value is
        /// reused, so later changes to the config file are not seen.
        /// </summary>
        private static bool? _dontDeleteGardatraFiles;
        public static  bool  DontDeleteOriginalGardatraFiles 
        { 
            get
            {
                if (_dontDeleteGardatraFiles != null)
                    return (bool) _dontDeleteGardatraFiles;

                // Read from the app settings only once; a missing or unparsable value leaves the
                // default false, in which case originals are moved or deleted.
                _dontDeleteGardatraFiles = GetAppSetting("DontDeleteOriginalGardatraFiles", false);

                // Logged only on the first read, and only when the tweak is on.
                if ((bool) _dontDeleteGardatraFiles)
                    _log.Developer1.Information("Developer tweak (DontDeleteOriginalGardatraFiles) has been enabled.");

                return (bool)_dontDeleteGardatraFiles;
            }
            // Assigning replaces the cached value, so the app setting is never read afterwards;
            // there is no way back to the unread state.
            set
            {
                _dontDeleteGardatraFiles = value;
            }
        }

        /// <summary>
        /// Returns (false, null) when the name matches none of the patterns. The extension comes
        /// from the image format, not from the file name, so a file with the extension of another
        /// format never matches.
        /// </summary>
        public static (bool, OffloadJobParams) IsSupportedGardatraFile(string fileName, 
                                                                     ImageFileFormat fileFormat, 
                                                                     bool   storeDarkReferenceImage, 
                                                                     bool   storeGainReferenceImage)
        {
            var fileExtension = fileFormat.ToFileExtension();
            
            // A name is tested against the reference patterns only when it is not a fractions
            // file.
            var (isItFractionsFile, fractionsJobParams) = IsFractionsFile(fileName, fileExtension);
            if (isItFractionsFile)
                return (true, fractionsJobParams);

            var (isItDarkReferenceFile, darkRefJobParams) = IsDarkReferenceFile(fileName, fileExtension, storeDarkReferenceImage);
            if (isItDarkReferenceFile)
                return (true, darkRefJobParams);


            var (isItGainReferenceFile, gainRefJobParams) = IsGainReferenceFile(fileName, fileExtension, storeGainReferenceImage);
            if (isItGainReferenceFile)
                return (true, gainRefJobParams);

            return (false, null);
        }

        private static (bool, OffloadJobParams) IsFractionsFile(string fileName, string fileExtension)
        {
            var (isOldK2, oldk2JobParams) = IsOldK2FractionsFile(fileName, fileExtension);
            if (isOldK2)
                return (true, oldk2JobParams);

            var (isK2K3Fractions, k2k3FractionsJobParams) = IsK2K3FractionsFile(fileName, fileExtension);
            if (isK2K3Fractions)
                return (true, k2k3FractionsJobParams);

            return (false, null);
        }

        /// <summary>
        /// Matches a name that ends with the format extension and whose part before it ends in a
        /// dash and an integer. For an extension X, 'movie-0012' + X matches because '0012' parses;
        /// 'movie' + X and 'movie-a' + X do not.
        /// </summary>
        private static (bool, OffloadJobParams) IsOldK2FractionsFile(string fileName, string fileExtension)
        {
            if (!fileName.EndsWith(fileExtension, StringComparison.OrdinalIgnoreCase))
                return (false, null);

            // GetFileNameWithoutExtension also strips any folder, so only the bare name is checked
            // for the dash and number.
            var leftPart = Path.GetFileNameWithoutExtension(fileName);
            if (string.IsNullOrEmpty(leftPart))
                return (false, null);

            var (isNumberAfterDash, lastPart) = EndsWithDashAndNumber(leftPart);
            if (!isNumberAfterDash)
                return (false, null);

            var source = fileName;
            // Every case-insensitive occurrence of the extension is replaced, not only the last
            // one; 'movie-0012' + X becomes 'movie-0012' + FractionsPostFix + X.
            var target = source.Replace(fileExtension ?? "", TemApp.OneOmp.Constants.FractionsPostFix + fileExtension, StringComparison.OrdinalIgnoreCase);

            // When originals are kept the file is copied, otherwise it is moved; both actions also
            // set the delta row.
            return (true, new OffloadJobParams
            {
                Source             = source,
                Target             = target,
                OffloadImageType   = OffloadImageType.Fractions,
                OffloadAction      = DontDeleteOriginalGardatraFiles ?
                                         OffloadAction.CopyAndSetDeltaRow :
                                         OffloadAction.MoveAndSetDeltaRow
            });
        }

        private static (bool, OffloadJobParams) IsK2K3FractionsFile(string fileName, string fileExtension)
        {
            // Only the exact '_fractions' + extension ending counts; 'movie_fractions' + X becomes
            // 'movie' + FractionsPostFix + X.
            if (!fileName.EndsWith(K2K3FractionsPostFix + fileExtension, StringComparison.OrdinalIgnoreCase))
                return (false, null);

            var target = fileName.Replace(K2K3FractionsPostFix + fileExtension, TemApp.OneOmp.Constants.FractionsPostFix + fileExtension, StringComparison.OrdinalIgnoreCase);

            return (true, new OffloadJobParams
            {
                Source           = fileName,
                Target           = target,
                OffloadImageType = OffloadImageType.Fractions,
                OffloadAction    = DontDeleteOriginalGardatraFiles ?
                                       OffloadAction.CopyAndSetDeltaRow :
                                       OffloadAction.MoveAndSetDeltaRow
            });
        }

        /// <summary>
        /// keepFile is the caller's storeDarkReferenceImage flag; both the '-dark-ref' and '_dark'
        /// endings map to the same DarkReferencePostFix.
        /// </summary>
        private static (bool, OffloadJobParams) IsDarkReferenceFile(string fileName, string fileExtension, bool keepFile)
        {
            var (isOldK2, oldk2JobParams) = IsReferenceFile(fileName, fileExtension, 
                                                             OldK2DarkPostFix, TemApp.OneOmp.Constants.DarkReferencePostFix, OffloadImageType.DarkReference, keepFile);
            if (isOldK2)
                return (true, oldk2JobParams);

            var (isK2K3, k2k3JobParams) = IsReferenceFile(fileName, fileExtension,
                                                           K2K3DarkPostFix, TemApp.OneOmp.Constants.DarkReferencePostFix, OffloadImageType.DarkReference, keepFile);
            if (isK2K3)
                return (true, k2k3JobParams);

            return (false, null);
        }

        /// <summary>
        /// keepFile is the caller's storeGainReferenceImage flag; both the '-gain-ref' and '_gain'
        /// endings map to the same GainReferencePostFix.
        /// </summary>
        private static (bool, OffloadJobParams) IsGainReferenceFile(string fileName, string fileExtension, bool keepFile)
        {
            var (isOldK2, oldk2JobParams) = IsReferenceFile(fileName, fileExtension, 
                                                            OldK2GainPostFix, TemApp.OneOmp.Constants.GainReferencePostFix, OffloadImageType.GainReference, keepFile);
            if (isOldK2)
                return (true, oldk2JobParams);

            var (isK2K3, k2k3JobParams) = IsReferenceFile(fileName, fileExtension,
                                                         K2K3GainPostFix, TemApp.OneOmp.Constants.GainReferencePostFix, OffloadImageType.GainReference, keepFile);
            if (isK2K3)
                return (true, k2k3JobParams);

            return (false, null);
        }

        /// <summary>
        /// Shared by both reference types. It matches a name ending with sourcePostFix plus the
        /// extension and rewrites that ending to targetPostFix plus the extension; 'x-gain-ref' + X
        /// becomes 'x' + GainReferencePostFix + X.
        /// </summary>
        private static (bool, OffloadJobParams) IsReferenceFile(string fileName, string fileExtension,
                                                                 string sourcePostFix, string targetPostFix, 
                                                                 OffloadImageType offloadImageType,
                                                                 bool keepFile)
        {
            if (!fileName.EndsWith(sourcePostFix + fileExtension, StringComparison.OrdinalIgnoreCase))
                return (false, null);

            var target = fileName.Replace(sourcePostFix + fileExtension, targetPostFix + fileExtension, StringComparison.OrdinalIgnoreCase);

            var jobParams = new OffloadJobParams
            {
                Source           = fileName,
                Target           = target,
                OffloadImageType = offloadImageType
            };

            // There are four outcomes. Keeping originals and storing the image gives a copy.
            // Keeping originals without storing sets SkipFile and leaves no action. Not keeping
            // but storing gives a move. Neither gives Delete, so an unwanted reference image is
            // removed.
            if (DontDeleteOriginalGardatraFiles)
            {
                if (keepFile)
                    jobParams.OffloadAction = OffloadAction.CopyAndSetDeltaRow;
                else
                    jobParams.SkipFile = true;
            }
            else
            {
                if (keepFile)
                    jobParams.OffloadAction = OffloadAction.MoveAndSetDeltaRow;
                else
                    jobParams.OffloadAction = OffloadAction.Delete;
            }
            
            return (true, jobParams);
        }

        /// <summary>
        /// Returns the text after the last dash and whether it parses as an int. 'a-b-17' gives
        /// (true, '17'), 'a-' and 'abc' give (false, ''), and 'a-x' gives (false, 'x'). Digits too
        /// large for an int also fail the parse.
        /// </summary>
        private static (bool, string) EndsWithDashAndNumber(string fileNameWithoutExtension)
        {
            var index = fileNameWithoutExtension.LastIndexOf('-');
            if (index == -1)
                return (false, string.Empty);

            var result = fileNameWithoutExtension.Substring(index + 1);
            if (string.IsNullOrEmpty(result))
                return (false, string.Empty);

            return (int.TryParse(result, out _), result);
        }

        /// <summary>
        /// Converts the raw string with Convert.ChangeType. For bool, 'true' or 'False' parse,
        /// while '1' or 'yes' throw and fall back to defaultValue. A missing key or any
        /// configuration error also falls back to defaultValue.
        /// </summary>
        private static T GetAppSetting<T>(string key, T defaultValue)
        {
            try
            {
                var setting = ConfigurationManager.AppSettings[key];
                return setting == null ? 
                                defaultValue : (T)Convert.ChangeType(setting, typeof(T));
            }
            catch { return defaultValue; }
        }
    }
}
