/*
 * Reports whether Nanomin is installed and connected, and triggers classification for a project
 * directory, recipe and tile set. It also provides the Meltetra database both as a hash string and
 * as a stream.
 */
using System;
using System.IO;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface INanominAppService
    {
        bool IsNanominConnected { get; }
        bool IsNanominInstalled { get; }
        void TriggerClassification(string projectDirectory, string recipe, string tileSetName);
        event EventHandler IsConnectedToNanominWcfServiceChanged;
        string GetMeltetraDatabaseHash();
        Stream GetMeltetraDatabaseAsStream();
    }
}
