/*
 * Tells whether a directory is writable by writing, then deleting, a small probe file named
 * writeCheck.txt in it.
 */
using System;
using System.IO;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Services
{
    public class WriteAccessChecker : IWriteAccessChecker
    {
        private readonly IMineralogyLoggingService mineralogyLoggingService;

        public WriteAccessChecker(IMineralogyLoggingService mineralogyLoggingService)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
        }

        public bool HasWriteAccess(string directory)
        {
            var tempFilePath = Path.Combine(directory, "writeCheck.txt");
            // Any exception from the write, including a bad path, gives false; an existing
            // writeCheck.txt is overwritten and then deleted.
            try
            {
                File.WriteAllText(tempFilePath, "access exists!");
                return true;
            }
            catch
            {
                //sometimes we don't want to capture the exe stack on exceptions. This is one of these situations, we'll end up hiding them anyway.
                return false;
            }
            finally
            {
                // A failed delete is only logged and never changes the result.
                try
                {
                    File.Delete(tempFilePath);
                }
                catch (Exception e)
                {
                    mineralogyLoggingService.Error($"error deleteing test file that was used to test if we have writing permissions to ${directory}", e);
                }
            }
        }
    }
}
