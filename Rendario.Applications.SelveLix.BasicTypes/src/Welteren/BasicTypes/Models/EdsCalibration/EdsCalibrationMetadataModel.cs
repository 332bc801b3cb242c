/*
 * Holds one set of calibration results for a tile set: an energy peak, its location as a string,
 * and three deviation figures. Every property setter checks the new value against the stored field
 * and returns early when they match, so RaisePropertyChanged from DataModelValidationBase fires
 * only on a real change. The setters are protected, so after construction only this class or a
 * subclass can change a value. Because NaN never equals itself, assigning NaN to a double property
 * raises the notification every time, even when the field already holds NaN.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Welteren.BasicTypes.Models.EdsCalibration
{
    [Table("EdsCalibrationMetadata")]
    public class EdsCalibrationMetadataModel : DataModelValidationBase
    {
        private Guid _tileSetId;

        private double _energyPeak;

        private string _energyPeakLocationAsString;

        private double _observedElementDeviationBeforeCalibration;

        private double _observedElementDeviationsDuringGlobalEstimation;

        private double _observedElementDeviationsDuringLocalRefinement;

        /// <summary>
        /// Leaves every field at its default (Guid.Empty, 0, null) and raises no notifications. The
        /// Obsolete attribute makes direct calls produce a compiler warning.
        /// </summary>
        [Obsolete]
        protected EdsCalibrationMetadataModel()
        {
            // Protected for Entity Persister
        }

        public EdsCalibrationMetadataModel(
            Guid tileSetId,
            double energyPeak, string energyPeakLocationAsString,
            double observedElementDeviationBeforeCalibration,
            double observedElementDeviationsDuringGlobalEstimation,
            double observedElementDeviationsDuringLocalRefinement)
        {
            // These go through the setters, so the constructor raises one notification for each
            // argument that differs from the field default. For example, a tileSetId of Guid.Empty
            // or an energyPeak of 0 raises nothing for that property.
            TileSet_Id = tileSetId;
            EnergyPeak = energyPeak;
            EnergyPeakLocationAsString = energyPeakLocationAsString;
            ObservedElementDeviationBeforeCalibration = observedElementDeviationBeforeCalibration;
            ObservedElementDeviationsDuringGlobalEstimation = observedElementDeviationsDuringGlobalEstimation;
            ObservedElementDeviationsDuringLocalRefinement = observedElementDeviationsDuringLocalRefinement;
        }

        public virtual Guid TileSet_Id
        {
            get => _tileSetId;
            protected set
            {
                if (_tileSetId == value) return;
                _tileSetId = value;
                RaisePropertyChanged(nameof(TileSet_Id));
            }
        }

        public virtual double EnergyPeak
        {
            get => _energyPeak;
            protected set
            {
                if (_energyPeak == value) return;
                _energyPeak = value;
                RaisePropertyChanged(nameof(EnergyPeak));
            }
        }

        public virtual string EnergyPeakLocationAsString
        {
            get => _energyPeakLocationAsString;
            protected set
            {
                // Ordinal comparison is case-sensitive. Two nulls count as equal, but null and an
                // empty string do not, so switching between them raises a notification.
                if (string.Equals(_energyPeakLocationAsString, value, StringComparison.Ordinal)) return;
                _energyPeakLocationAsString = value;
                RaisePropertyChanged(nameof(EnergyPeakLocationAsString));
            }
        }

        public virtual double ObservedElementDeviationBeforeCalibration
        {
            get => _observedElementDeviationBeforeCalibration;
            protected set
            {
                if (_observedElementDeviationBeforeCalibration == value) return;
                _observedElementDeviationBeforeCalibration = value;
                RaisePropertyChanged(nameof(ObservedElementDeviationBeforeCalibration));
            }
        }

        public virtual double ObservedElementDeviationsDuringGlobalEstimation
        {
            get => _observedElementDeviationsDuringGlobalEstimation;
            protected set
            {
                if (_observedElementDeviationsDuringGlobalEstimation == value) return;
                _observedElementDeviationsDuringGlobalEstimation = value;
                RaisePropertyChanged(nameof(ObservedElementDeviationsDuringGlobalEstimation));
            }
        }

        public virtual double ObservedElementDeviationsDuringLocalRefinement
        {
            get => _observedElementDeviationsDuringLocalRefinement;
            protected set
            {
                if (_observedElementDeviationsDuringLocalRefinement == value) return;
                _observedElementDeviationsDuringLocalRefinement = value;
                RaisePropertyChanged(nameof(ObservedElementDeviationsDuringLocalRefinement));
            }
        }
    }
}
