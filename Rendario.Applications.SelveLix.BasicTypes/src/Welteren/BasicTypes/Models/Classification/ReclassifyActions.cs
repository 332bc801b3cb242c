/*
 * Persisted row naming one reclassification action for a tile set, with an optional parameter
 * text. The action is stored as text in the "Action" column and exposed as an enum; the
 * constructor and the setter refuse Unknown, while reading text that does not parse yields
 * Unknown. Each instance made by the public constructor gets a new random Id.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Welteren.BasicTypes.Models.Classification
{
    /// <summary>
    /// This is just a simple table that states what actions are required for reclassification.
    ///
    /// It supports many actions as it is easier to add records right now then sorting out table scehmas.
    /// </summary>
    [Table("ReclassifyActions")]
    public class ReclassifyActions
    {
        public enum ReclassifyAction
        {
            RebuildElementMaps,
            RebuildMeasurementPointParticleLookup,
            RebuildPorosity,
            RenderPorosityPyramidsFromParticles,
            RemovePorosity,
            Unknown
        }

        /// <summary>
        /// Sets nothing; all values stay at their defaults.
        /// </summary>
        [Obsolete]
        protected ReclassifyActions()
        {
        }

        public ReclassifyActions(Guid tilesetId, ReclassifyAction action, object parameters = null)
        {
            if (action == ReclassifyAction.Unknown)
            {
                throw new ArgumentOutOfRangeException(nameof(action), "Cannot specify the unknown action");
            }

            Id = Guid.NewGuid();
            TileSet_Id = tilesetId;
            Action = action;

            if (parameters != null)
            {
                // Stores whatever the object's ToString returns; with parameters null the property
                // is left unset.
                Parameters = parameters != null ? parameters.ToString() : null;
            }
        }

        public virtual Guid Id { get; protected set; }

        public virtual Guid TileSet_Id { get; protected set; }

        [ForeignKey(nameof(TileSet_Id))]
        public virtual TileSet TileSet { get; set; }

        [Column("Action")]
        protected virtual string ActionAsString { get; set; }

        [NotMapped]
        public ReclassifyAction Action
        {
            get
            {
                // Parsing is case-sensitive here, so stored text differing in case from the enum
                // name reads back as Unknown.
                if (Enum.TryParse<ReclassifyAction>(ActionAsString, out var action))
                {
                    return action;
                }

                return ReclassifyAction.Unknown;
            }
            set
            {
                // Blocks Unknown from being written, so it only ever appears as the result of
                // unreadable stored text.
                if (value == ReclassifyAction.Unknown)
                {
                    throw new ArgumentOutOfRangeException("Cannot specify the unknown action");
                }

                ActionAsString = value.ToString();
            }
        }

        public virtual string Parameters { get; set; }
    }
}
