/*
 * A named list, identified by a GUID, of tile column and row coordinates. It is serialized by data
 * contract with reference tracking and raises property-change notifications when the name or the
 * tile list changes. Tiles are stored as new coordinate records copied from the given tiles rather
 * than as the tile objects themselves, and duplicates are kept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// IsReference preserves shared references in the serialized graph, and KnownType lets the
    /// serializer resolve the coordinate type.
    /// </summary>
    [DataContract(IsReference = true), KnownType(typeof(TileCoord))]
    [DebuggerDisplay("List {Name} {Guid}")]
    public class SelectedTileList : ISelectedTileList, INotifyPropertyChanged
    {
        [DataMember]
        private string name;

        [DataMember]
        private Guid guid;

        [DataMember]
        private List<TileCoord> selectedTiles;

        public string Name
        {
            get => name;
            set
            {
                // A notification is raised only when the name actually changes.
                if (name != value)
                {
                    name = value;
                    OnPropertyChanged(nameof(Name));
                }
            }
        }

        public Guid Guid => guid;

        public IEnumerable<TileCoord> SelectedTiles => selectedTiles;

        public SelectedTileList() : this(Guid.Empty, "")
        {
        }

        public SelectedTileList(Guid guid, string name = "")
        {
            Init(guid, name);
        }

        public void AddTile(ITile tile)
        {
            var newTile = new TileCoord { Column = tile.Column, Row = tile.Row };
            selectedTiles.Add(newTile);
            OnPropertyChanged(nameof(SelectedTiles));
        }

        public void AddTiles(IEnumerable<ITile> tiles)
        {
            foreach (var tile in tiles)
            {
                var newTile = new TileCoord { Column = tile.Column, Row = tile.Row };
                selectedTiles.Add(newTile);
            }

            // One notification covers the whole batch and is raised even when no tiles were added.
            OnPropertyChanged(nameof(SelectedTiles));
        }

        public void ClearTiles()
        {
            selectedTiles.Clear();
            OnPropertyChanged(nameof(SelectedTiles));
        }

        public void CopyFrom(ISelectedTileList other)
        {
            // Init replaces the tile list with a new empty one, so previous tiles are dropped
            // before the other list's tiles are appended; no notification is raised.
            Init(other.Guid, other.Name);
            foreach (var tile in other.SelectedTiles)
            {
                selectedTiles.Add(tile);
            }
        }

        public override string ToString()
        {
            return $"[{Name}] {{{Guid}}}";
        }

        /// <summary>
        /// Resets identity and starts an empty tile list; the constructors and CopyFrom rely on it
        /// to create that list.
        /// </summary>
        private void Init(Guid guid, string name)
        {
            this.guid = guid;
            this.name = name;
            selectedTiles = new List<TileCoord>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the name only when none is passed; every caller here passes
        /// one explicitly.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
