/*
 * Watches the reference database file and calls the given action whenever the file changes,
 * returning the watcher so the caller controls its lifetime.
 */
namespace Rendario.Applications.SelveLix.Database
{
    using System;
    using System.IO;

    public class ReferenceDatabaseWatcherFactory
    {
        public static FileSystemWatcher CreateMeltetraDatabaseWatcher(Action runOnModified)
        {
            FileSystemWatcher watcher = null;

            var folder = Path.GetDirectoryName(DataLocation.GetReferenceDbFilePath());
            var fileName = Path.GetFileName(DataLocation.GetReferenceDbFilePath());

            // If the reference path gives no folder or file name, no watcher is created and the
            // method returns null.
            if (string.IsNullOrEmpty(folder) == false && string.IsNullOrEmpty(fileName) == false)
            {
                watcher = new FileSystemWatcher(folder, fileName);
                // The watcher raises this on a background thread, so the action runs off the
                // caller's thread.
                watcher.Changed += (sender, args) => { runOnModified.Invoke(); };
                watcher.EnableRaisingEvents = true;
            }

            return watcher;
        }
    }
}
