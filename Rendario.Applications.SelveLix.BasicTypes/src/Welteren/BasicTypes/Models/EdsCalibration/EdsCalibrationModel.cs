/*
 * Persisted EDS calibration model for a tile set: its calibration type, model type string and
 * three double arrays holding coefficients and x and y values. The arrays are not mapped directly;
 * each is kept in a string store property and read or written through an EncodedDoubleArray
 * adapter bound to that store's getter and setter. The calibration type is likewise stored as text
 * and parsed on read. Setters return early when nothing changed and otherwise raise
 * property-change notifications through DataModelValidationBase, both for the store and for the
 * typed property built on it.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Newtonsoft.Json;
using Welteren.Utils.Common.Databases;
using Welteren.Utils.Common.MathHelpers;

namespace Welteren.BasicTypes.Models.EdsCalibration
{
    [Table("EdsCalibrationModel")]
    public class EdsCalibrationModel : DataModelValidationBase
    {
        public enum EdsCalibrations
        {
            PeakPosition,
            EnergyResolutionGaussianStandardDeviation,
            PeakSpread,
            Unknown
        }

        /// <summary>
        /// Backing field for TileSet_Id, so its setter can detect real changes.
        /// </summary>
        private Guid _tileSetId;

        [Obsolete]
        protected EdsCalibrationModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EdsCalibrationModel"/> class.
        /// </summary>
        public EdsCalibrationModel(
            Guid tilesetId,
            EdsCalibrations calibrationType,
            double[] modelCoefficients,
            double[] xValues,
            double[] yValues,
            string modelType)
        {
            // Only the coefficients are checked; x and y values are passed on as given.
            if (modelCoefficients == null)
            {
                throw new ArgumentNullException(nameof(modelCoefficients), @"Cannot be null");
            }

            TileSet_Id = tilesetId;
            ModelCoefficients = modelCoefficients;
            ModelXValues = xValues;
            ModelYValues = yValues;
            ModelType = modelType;
            CalibrationType = calibrationType;
        }

        public virtual Guid TileSet_Id
        {
            get { return _tileSetId; }
            protected set
            {
                // No notification when the id is unchanged.
                if (_tileSetId == value)
                {
                    return;
                }

                _tileSetId = value;
                RaisePropertyChanged(nameof(TileSet_Id));
            }
        }

        /// <summary>
        /// A new adapter is built on every access and keeps no state of its own; the string in
        /// CoefficientStore is the only storage, and the getter relies on the adapter converting
        /// implicitly to double[].
        /// </summary>
        private EncodedDoubleArray _modelCoefficients => new EncodedDoubleArray(() => CoefficientStore, value => CoefficientStore = value);

        [NotMapped]
        public double[] ModelCoefficients
        {
            get { return _modelCoefficients; }
            set
            {
                // Equals on two arrays compares references, not contents.
                if (Equals(ModelCoefficients, value))
                {
                    return;
                }

                // SetValue writes through the setter lambda into CoefficientStore, which raises
                // its own notifications before the one below.
                _modelCoefficients.SetValue(value);
                RaisePropertyChanged();
            }
        }

        private EncodedDoubleArray _modelXValues => new EncodedDoubleArray(() => XValuesStore, value => XValuesStore = value);

        [NotMapped]
        public double[] ModelXValues
        {
            get { return _modelXValues; }
            set
            {
                if (Equals(ModelXValues, value))
                {
                    return;
                }

                _modelXValues.SetValue(value);
                RaisePropertyChanged();
            }
        }

        private EncodedDoubleArray _modelYValues => new EncodedDoubleArray(() => YValuesStore, value => YValuesStore = value);

        [NotMapped]
        public double[] ModelYValues
        {
            get { return _modelYValues; }
            set
            {
                if (Equals(ModelYValues, value))
                {
                    return;
                }

                _modelYValues.SetValue(value);
                RaisePropertyChanged();
            }
        }

        private string _coefficientStore;

        [Obsolete]
        public virtual string CoefficientStore
        {
            get { return _coefficientStore; }
            protected set
            {
                if (string.Equals(_coefficientStore, value, StringComparison.Ordinal))
                {
                    return;
                }

                _coefficientStore = value;
                // Notifies the adapter name, the typed array and the store, since all three read
                // from this string.
                RaisePropertyChanged(nameof(_modelCoefficients));
                RaisePropertyChanged(nameof(ModelCoefficients));
                RaisePropertyChanged(nameof(CoefficientStore));
            }
        }

        private string _xValuesStore;

        [Obsolete]
        public virtual string XValuesStore
        {
            get { return _xValuesStore; }
            protected set
            {
                if (string.Equals(_xValuesStore, value, StringComparison.Ordinal))
                {
                    return;
                }

                _xValuesStore = value;
                // Same three notifications as for the coefficients, for the x values.
                RaisePropertyChanged(nameof(_modelXValues));
                RaisePropertyChanged(nameof(ModelXValues));
                RaisePropertyChanged(nameof(XValuesStore));
            }
        }

        private string _yValuesStore;

        [Obsolete]
        public virtual string YValuesStore
        {
            get { return _yValuesStore; }
            protected set
            {
                if (string.Equals(_yValuesStore, value, StringComparison.Ordinal))
                {
                    return;
                }

                _yValuesStore = value;
                // Same three notifications as for the coefficients, for the y values.
                RaisePropertyChanged(nameof(_modelYValues));
                RaisePropertyChanged(nameof(ModelYValues));
                RaisePropertyChanged(nameof(YValuesStore));
            }
        }

        private string _calibrationTypeAsString;

        [Obsolete]
        [Column("CalibrationType")]
        public virtual string CalibrationTypeAsString
        {
            get { return _calibrationTypeAsString; }
            protected set
            {
                if (string.Equals(_calibrationTypeAsString, value, StringComparison.Ordinal))
                {
                    return;
                }

                _calibrationTypeAsString = value;
                RaisePropertyChanged(nameof(CalibrationType));
                RaisePropertyChanged(nameof(CalibrationTypeAsString));
            }
        }

        [NotMapped]
        public EdsCalibrations CalibrationType
        {
            get
            {
                // Parsing ignores case, so "peakposition" reads as PeakPosition; null or
                // unparsable text gives Unknown.
                if (Enum.TryParse(CalibrationTypeAsString, true, out EdsCalibrations value))
                {
                    return value;
                }

                return EdsCalibrations.Unknown;
            }
            set
            {
                // Compares parsed values, so assigning PeakPosition while the text is stored as
                // "peakposition" leaves the text as it is.
                if (CalibrationType == value)
                {
                    return;
                }

                // Unknown is accepted here and stored as the text "Unknown", which parses back to
                // the same value.
                CalibrationTypeAsString = value.ToString();
                RaisePropertyChanged(nameof(CalibrationType));
            }
        }

        private string _modelType;

        public virtual string ModelType
        {
            get { return _modelType; }
            protected set
            {
                // Ordinal comparison, so a change only in case still counts as a change.
                if (string.Equals(_modelType, value, StringComparison.Ordinal))
                {
                    return;
                }

                _modelType = value;
                RaisePropertyChanged(nameof(ModelType));
            }
        }
    }
}
