/*
 * Describes a BSE calibration reference material: a name, a chemical formula, a mean atomic number
 * and a calibrated BSE percent. Every setter is private, so outside the class these values are
 * read-only. The only shown way to fill them is the Obsolete test factory. Value exposes the
 * percent through a DoubleEncodedPercentage whose setter delegate does nothing, so any write the
 * wrapper hands to that delegate is dropped. Each setter skips equal values and otherwise raises
 * PropertyChanged through the validating base class.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using Welteren.Utils.Common.MathHelpers;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    [Table("BseCalibrationReferences")]
    public class BseCalibrationReference : DataModelValidationBase
    {
        /// <summary>
        /// Sets all four properties through an object initializer. This compiles only because the
        /// private setters are reachable from inside the class. Obsolete makes every caller compile
        /// with a warning.
        /// </summary>
        [Obsolete]
        public static BseCalibrationReference CreateForUnitTestsAndDontUseDirectlyBecauseThisIsSupposedToBeImmutable(string name, string formula, double meanZ, double calibratedPercent)
        {
            var refmat = new BseCalibrationReference
            {
                Name = name,
                ChemicalFormula = formula,
                MeanAtomicNumber = meanZ,
                CalibratedBsePercent = calibratedPercent
            };
            return refmat;
        }

        private string _name;

        public virtual string Name
        {
            get => _name;
            private set
            {
                // Ordinal comparison is case-sensitive, so "Quartz" replacing "quartz" counts as a
                // change and raises PropertyChanged.
                if (string.Equals(_name, value, StringComparison.Ordinal))
                {
                    return;
                }

                _name = value;

                RaisePropertyChanged(nameof(Name));
            }
        }

        private string _chemicalFormula;

        public virtual string ChemicalFormula
        {
            get => _chemicalFormula;
            private set
            {
                if (string.Equals(_chemicalFormula, value, StringComparison.Ordinal))
                {
                    return;
                }

                _chemicalFormula = value;

                RaisePropertyChanged(nameof(ChemicalFormula));
            }
        }

        private double _meanAtomicNumber;

        public virtual double MeanAtomicNumber
        {
            get => _meanAtomicNumber;
            private set
            {
                // Exact double comparison, so any difference, however small, raises
                // PropertyChanged.
                if (_meanAtomicNumber == value)
                {
                    return;
                }

                _meanAtomicNumber = value;

                RaisePropertyChanged(nameof(MeanAtomicNumber));
            }
        }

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
        public DoubleEncodedPercentage Value => _bse;

        [NotMapped]
        private readonly DoubleEncodedPercentage _bse;

        public override string ToString()
        {
            // For example, with Name "Ref", ChemicalFormula "SiO2" and an 8-bit value of 100, this
            // yields "Ref: SiO2 - [100]".
            return $"{Name}: {ChemicalFormula} - [{Value.As8Bit}]";
        }

        [Obsolete]
        public BseCalibrationReference()
        {
            // The getter reads CalibratedBsePercent. The empty setter makes any write through the
            // wrapper a no-op, so the stored percent cannot change this way.
            _bse = new DoubleEncodedPercentage(getter: () => CalibratedBsePercent, setter: val => { });
        }


    }
}
