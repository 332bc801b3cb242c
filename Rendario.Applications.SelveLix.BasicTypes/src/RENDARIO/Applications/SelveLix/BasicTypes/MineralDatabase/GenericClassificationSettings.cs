using System;
using System.IO;
using Welteren.Utils.Common.Collections;
using System.Diagnostics.CodeAnalysis;

namespace Rendario.Applications.SelveLix.BasicTypes.MineralDatabase
{
    /// <summary>
    /// Describes the settings objects that hold data about settings for the given classification tree.
    /// </summary>
    public abstract class GenericClassificationSettings<T>
    {
        /// <summary>
        /// The name of the file, which stores all of the settings information for a TSettings class.
        /// </summary>
        /// <remarks>
        /// 
        /// All sub-classes need to re-declare/ override this value or an exception will be thrown.
        /// 
        /// </remarks>
        public static string Filename { get; protected set; }

        /// <summary>
        /// The relative folder inside of the AllUsers folder (common application data).
        /// </summary>
        /// <remarks>
        /// Checked before using the AllUserspPath to reduce chance of failures on reconfigured machines.
        /// 
        /// </remarks>
        protected static string RelativeFolder { get; set; }

        /// <summary>
        /// Gets the path from the tree settings object for something XML.
        /// </summary>
        public static string GetPath()
        {
            // first try the relative folder as given - this allows the default
            // file to be edited after clean deployment via customer services on a customer's machine
            var nanoSettingsPath = new DirectoryInfo(GenericClassificationSettings<T>.RelativeFolder);
            // A relative folder is resolved against the current working directory, so the result
            // depends on where the process was started.
            if (nanoSettingsPath.Exists)
            {
                return nanoSettingsPath.FullName;
            }            

            // Used only when the folder above does not exist; the result is returned without
            // checking that this folder exists either.
            var relativePath = Path.Combine(@"Northwind Instruments", @"SelveLix", GenericClassificationSettings<T>.RelativeFolder);
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), relativePath);
        }

        #region Public Static Properties

        /// <summary>
        /// The relative or absolute path of the XML output file.
        /// </summary>
        public static string DefaultFullFilename => Path.Combine(GenericClassificationSettings<T>.GetPath(), GenericClassificationSettings<T>.Filename);

        #endregion
    }
}
