/*
 * Persists dataset lists to a fixed XML file beside the executing assembly and reads them back.
 * SaveState wraps the list in a DataHistory and hands it to SaveData; LoadState calls LoadData
 * only when the file exists and copies its datasets out. Both public methods catch and log every
 * exception, so callers never see an error: a failed save is only logged, and a failed load yields
 * an empty list. SaveData and LoadData switch the calling thread to the invariant culture for
 * their duration and restore the prior culture in finally.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml;
using Maps.LoggingService;
using Maps.Plugin.Velox.Manager.Interfaces;
using Maps.Plugin.Velox.Manager.Models;

namespace Maps.Plugin.Velox.Manager
{
    /// <summary>
    /// Manager static class that provide history save/load functions.
    /// </summary>
    public static class HistoryManager
    {

        /// <summary>
        /// Only ImagePath reads it; the history file path is based on the assembly directory
        /// instead.
        /// </summary>
        private static readonly VeloxConfiguration configuration = new VeloxConfiguration();


        /// <summary>
        /// Full path for the Velox image data directory witch might contain
        /// *.tif images and the history file.
        /// </summary>
        public static string ImagePath
        {
            get { return Path.Combine(configuration.DataDirectory, "ImageData"); }
        }

        /// <summary>
        /// Full path for the image data history file (veloxHistory.xml).
        /// </summary>
        public static string HistoryDataFilePath
        {
            // Evaluated on every access, so each use recomputes the assembly directory.
            get { return Path.Combine(GetExecutingDir(), "veloxHistory.xml"); }
        }

        /// <summary>
        /// Current save state to history path.
        /// </summary>
        public static void SaveState(List<IVeloxDataset> datasets)
        {
            try
            {
                SaveData(new DataHistory(datasets));
            }
            catch (Exception e)
            {
                Log.Error(typeof(HistoryManager), "Error saving data sets information.", e);
            }
        }

        /// <summary>
        /// Load state from history file.
        /// </summary>
        public static List<IVeloxDataset> LoadState()
        {
            List<IVeloxDataset> dataSetList = new List<IVeloxDataset>();
            try
            {
                // A missing file returns the empty list without any log entry.
                if (File.Exists(HistoryDataFilePath))
                {
                    // If LoadData returns null, reading DataSets throws; the catch below logs it
                    // and the empty list is returned.
                    DataHistory history = LoadData();
                    foreach (VeloxDataset dataset in history.DataSets)
                    {
                        dataSetList.Add(dataset);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(typeof(HistoryManager), "Error loading previous data sets information.", e);
            }

            return dataSetList;
        }

        /// <summary>
        /// Save data as xml in file.
        /// </summary>
        /// <param name="data"></param>
        private static void SaveData(DataHistory data)
        {
            // The previous culture is captured so that finally can restore it even when
            // serialization throws.
            CultureInfo cultureInfo = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            try
            {
                string historyDirectory = Path.GetDirectoryName(HistoryDataFilePath);
                if (historyDirectory == null)
                {
                    throw new InvalidOperationException("history file directory is null");
                }

                if (!Directory.Exists(historyDirectory))
                {
                    Directory.CreateDirectory(historyDirectory);
                }

                // FileMode.OpenOrCreate below does not truncate an existing file, so the old file
                // is deleted first to leave no trailing bytes from a longer earlier history.
                if (File.Exists(HistoryDataFilePath))
                {
                    File.Delete(HistoryDataFilePath);
                }

                // The serializer is built for the runtime type of data, which here is DataHistory.
                DataContractSerializer serializer = new DataContractSerializer(data.GetType());

                using (FileStream stream = new FileStream(HistoryDataFilePath, FileMode.OpenOrCreate))
                using (XmlWriter writer = XmlWriter.Create(stream))
                {
                    // Disposing the writer and then the stream flushes the XML to the file.
                    serializer.WriteObject(writer, data);    
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultureInfo;
            }
        }

        /// <summary>
        /// Take data from xml in file.
        /// </summary>
        private static DataHistory LoadData()
        {
            CultureInfo cultureInfo = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            try
            {
                // Built for DataHistory explicitly, matching the type that SaveData writes.
                DataContractSerializer deserializer = new DataContractSerializer(typeof(DataHistory));
                using (Stream stream = new FileStream(HistoryDataFilePath, FileMode.Open))
                {
                    // Default quotas apply the reader's standard size limits to the document.
                    XmlDictionaryReaderQuotas quotas = new XmlDictionaryReaderQuotas();
                    XmlDictionaryReader reader = XmlDictionaryReader.CreateTextReader(stream, quotas);
                    // IsStartObject checks that the root element matches the DataHistory contract;
                    // any other root, or a result of another type, makes the method return null.
                    if (deserializer.IsStartObject(reader))
                    {
                        object data = deserializer.ReadObject(reader);
                        DataHistory history = data as DataHistory;
                        if (history != null)
                        {
                            return history;
                        }
                    }
                }

                return null;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultureInfo;
            }
        }

        /// <summary>
        /// Returns dir for the code assembly.
        /// </summary>
        private static string GetExecutingDir()
        {
            // The directory of the assembly holding this code, not that of the host process,
            // decides where the history file lives.
            var resultPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            if(null == resultPath)
                throw new InvalidOperationException("missing assembly location");

            return resultPath;
        }
    }
}
