/*
 * Stores one BSE calibration pair, a measured value and its calibrated value, tied to a
 * BseCalibrationReference and a measurement date. The persisted data are the two double properties
 * MeasuredBsePercent and CalibratedBsePercent. MeasuredBse and CalibratedBse are
 * DoubleEncodedPercentage wrappers built in the constructor over delegates that read and write
 * those properties. The public Create overloads share a private Create that sets the reference and
 * date, and then write through the wrappers in 8-bit or 16-bit form. Every setter returns early on
 * an equal value and otherwise calls RaisePropertyChanged, which in the base class also runs
 * validation when it is in use.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Welteren.Utils.Common.MathHelpers;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    [Table("BseCalibrationEntry")]
    public class BseCalibrationEntry : DataModelValidationBase, IBseCalibrationEntry
    {
        /// <summary>
        /// 8-bit overload. For constant arguments that fit a byte, such as Create(10, 20,
        /// reference), C# picks this overload over the ushort one because byte converts implicitly
        /// to ushort. A constant such as 300 fits only ushort and selects the 16-bit overload.
        /// Plain int variables match neither overload.
        /// </summary>
        public static BseCalibrationEntry Create(byte measuredBse, byte calibratedBse, BseCalibrationReference databaseReference, DateTime? measuredDate = null)
        {
            BseCalibrationEntry calibrationEntry = Create(databaseReference, measuredDate);

            calibrationEntry.MeasuredBse.As8Bit = measuredBse;
            calibrationEntry.CalibratedBse.As8Bit = calibratedBse;
            
            return calibrationEntry;
        }

        /// <summary>
        /// Same flow as the 8-bit overload, but the values are written through As16Bit. The
        /// conversion into the stored percent happens inside DoubleEncodedPercentage.
        /// </summary>
        public static BseCalibrationEntry Create(ushort measuredBse, ushort calibratedBse, BseCalibrationReference databaseReference, DateTime? measuredDate = null)
        {
            BseCalibrationEntry calibrationEntry = Create(databaseReference, measuredDate);

            calibrationEntry.MeasuredBse.As16Bit = measuredBse;
            calibrationEntry.CalibratedBse.As16Bit = calibratedBse;

            return calibrationEntry;
        }

        /// <summary>
        /// Uses the public parameterless constructor through an object initializer, so both
        /// wrappers exist before the public overloads write through them. When no date is given,
        /// DateTime.Now supplies the local time.
        /// </summary>
        private static BseCalibrationEntry Create(BseCalibrationReference databaseReference, DateTime? measuredDate)
        {
            BseCalibrationEntry calibrationEntry = new BseCalibrationEntry
            {
                Reference = databaseReference,
                MeasuredDate = measuredDate ?? DateTime.Now
            };

            return calibrationEntry;
        }


        private BseCalibrationReference _reference;

        [ForeignKey("Guid")]
        public virtual BseCalibrationReference Reference
        {
            get => _reference;
            set
            {
                // The static Equals is null-safe: null to null counts as unchanged, and a null on
                // one side counts as a change.
                if (Equals(_reference, value))
                {
                    return;
                }

                _reference = value;

                RaisePropertyChanged(nameof(Reference));
            }
        }

        private DateTime _measuredDate;

        public virtual DateTime MeasuredDate
        {
            get => _measuredDate;
            set
            {
                // DateTime equality compares ticks only and ignores Kind. A UTC value and a local
                // value with the same ticks count as equal, so no notification is raised.
                if (DateTime.Equals(_measuredDate, value))
                {
                    return;
                }

                _measuredDate = value;

                RaisePropertyChanged(nameof(MeasuredDate));
            }
        }

        private double _measuredBsePercent;

        public virtual double MeasuredBsePercent
        {
            get => _measuredBsePercent;
            // The setter is private, so the class and the measured wrapper's setter delegate are
            // the only ways in.
            private set
            {
                // Exact double comparison, so even the smallest difference counts as a change and
                // raises PropertyChanged.
                if (_measuredBsePercent == value)
                {
                    return;
                }

                _measuredBsePercent = value;

                RaisePropertyChanged(nameof(MeasuredBsePercent));
            }
        }

        [NotMapped]
        public DoubleEncodedPercentage MeasuredBse => _measuredBse;

        private double _calibratedBsePercent;

        public virtual double CalibratedBsePercent
        {
            get => _calibratedBsePercent;
            private set
            {
                if (_calibratedBsePercent == value)
                {
                    return;
                }

                _calibratedBsePercent = value;

                RaisePropertyChanged(nameof(CalibratedBsePercent));
            }
        }

        [NotMapped]
        public DoubleEncodedPercentage CalibratedBse => _calibratedBse;

        /// <summary>
        /// Both wrappers are readonly and are assigned only in the constructor, which ties them to
        /// this instance's properties for its lifetime.
        /// </summary>
        [NotMapped]
        private readonly DoubleEncodedPercentage _measuredBse;

        [NotMapped]
        private readonly DoubleEncodedPercentage _calibratedBse;

        public override string ToString()
        {
            // Shows both values in 8-bit form. When Reference is null, the null-conditional
            // operators make the name and the default part interpolate as empty text.
            return $"{Reference?.Name}: [{MeasuredBse.As8Bit}] -> [{CalibratedBse.As8Bit}] ([{Reference?.Value.As8Bit}] default)";
        }

        /// <summary>
        /// Public but Obsolete. This constructor wires the wrappers, so every instance, including
        /// those built by the private Create, goes through it. The base constructor runs first and
        /// assigns Guid.
        /// </summary>
        [Obsolete]
        public BseCalibrationEntry()
        {
            // The lambdas capture this, so reads and writes through the wrapper go straight to
            // this instance's percent properties and their change notification.
            _measuredBse = new DoubleEncodedPercentage(getter: () => MeasuredBsePercent, setter: val => MeasuredBsePercent = val);
            _calibratedBse = new DoubleEncodedPercentage(getter: () => CalibratedBsePercent, setter: val => CalibratedBsePercent = val);
        }
    }
}
