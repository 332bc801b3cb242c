using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Welteren.Utils.Common.QSUtils
{
    /// <summary>
    /// Turns formula text into element fractions, weight percentages or a mean atomic number.
    /// </summary>
    public sealed class ChemicalFormulaParser
    {
        public AmbiguousElementStyle ElementSplit { get; set; } = AmbiguousElementStyle.Geometric;

        private readonly FormulaTokenizer _formulaTokenizer;
        public ChemicalFormulaParser()
        {
            _formulaTokenizer = new FormulaTokenizer();
        }

        public enum AmbiguousElementStyle
        {
            Evenly = 0,
            Geometric = 1
        }

        /// <summary>
        /// Returns null when the formula cannot be parsed and failOnError is off.
        /// </summary>
        public Dictionary<QSElement, double> ParseWeightPercentage(string input)
        {
            var elementAtomicFractions = ParseChemicalFormula(input);
            return ConvertAtomicToWeightPercent(elementAtomicFractions);
        }

        public Dictionary<QSElement, double> ConvertAtomicToWeightPercent(Dictionary<QSElement, double> atomicNumberComposition)
        {
            var result = new Dictionary<QSElement, double>();

            if (atomicNumberComposition == null)
            {
                return null;
            }

            // The sum of atomic weight times amount; each element's share below is divided by it,
            // so results add up to 1, not 100.
            var denominator = atomicNumberComposition.Aggregate((double)0, (p, q) => p += (q.Key.AtomicWeight * q.Value));


            foreach (var keyValuePair in atomicNumberComposition)
            {
                result[keyValuePair.Key] = ((keyValuePair.Key.AtomicWeight * keyValuePair.Value) / denominator);
            }

            return result;
        }

        /// <summary>
        /// Takes the scientific chemical notation given such as FeTiO2 and returns the mean atomic number.  If the notation is unparsable
        /// or if there are invalid characters present then throw a InvalidFormulaException.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public double GetMeanAtomicNumberFromChemicalFormula(string input, bool failOnError = false)
        {
            // A null parse result, from null input or a swallowed error, makes the Sum below
            // throw.
            var elementAtomicFractions = ParseChemicalFormula(input, failOnError);
            // A formula that parses to no elements gives a zero total, and the mean becomes NaN.
            var totalAtoms = elementAtomicFractions.Sum(o => o.Value);

            return elementAtomicFractions.Sum(o => o.Key.AtomicNumber * (o.Value / totalAtoms));

        }


        public Dictionary<QSElement, double> ParseChemicalFormula(string input, bool failOnError = false)
        {
            //To parse formulas we need to know how capital letters separate elements.  I VOICE is the mater, but there are times
            //when the empirical formula 'ICE' is normalized to 'Ice', and we need to reconstruct this when parsing, since it is very
            //difficult to imagine getting that back if we do the string processing.
            if (input == null)
            {
                return null;
            }
            Dictionary<QSElement, double> parseResult = null;
            try
            {
                // Capitalization is fixed before validation, so "cOTiO2" is checked as "CoTiO2".
                var correctedCapitalizationInput = CorrectCapitalization(input, failOnError);

                // Validate the formula string against all accepted characters
                _formulaTokenizer.ValidateFormulaCharacters(correctedCapitalizationInput);

                parseResult =
                    new Formula(_formulaTokenizer.Tokenize(correctedCapitalizationInput), ElementSplit).Elements();
            }
            catch (ArgumentOutOfRangeException ex)
            {
                throw new InvalidFormulaException($"Unable to parse {input}", ex);
            }
            catch (InvalidFormulaException)
            {
                throw;
            }
            catch (TokenException) when (failOnError)
            {
                throw;
            }
            catch (Exception x)
            {
                // Other errors turn into a null result unless they are fatal.
                if (x.AlwaysThrow())
                {
                    throw;
                }
                parseResult = null;
            }
            return parseResult;
        }

        /// <summary>
        /// Takes a string and corrects the capitalization of each run of letters so it reads as a sequence of element symbols,
        /// preferring two letter symbols. For example CoTiO2 and cOTiO2 both come out as CoTiO2.
        /// A run of letters that can't be read as element symbols is kept as it is, or throws a TokenException when failOnError is set.
        /// </summary>
        public string CorrectCapitalization(string input, bool failOnError)
        {

            var pos = 0;
            var sb = new StringBuilder();
            while (pos < input.Length)
            {
                while (pos < input.Length && !Char.IsLetter(input[pos]))
                {
                    sb.Append(input[pos++]);
                }

                var word = new StringBuilder();
                while (pos < input.Length && Char.IsLetter(input[pos]))
                {
                    word.Append(input[pos++]);
                }

                var result = CorrectCaps(word.ToString());
                if (result != null)
                {
                    sb.Append(result);
                }
                else
                {
                    if (failOnError)
                    {
                        // ParseChemicalFormula passes this TokenException on to the caller.
                        throw new TokenException(string.Format("Unknown element: {0}", word.ToString()));
                    }
                    sb.Append(word);
                }

            }
            return sb.ToString();
        }

        public string CorrectCapitalization(string input)
        {
            return CorrectCapitalization(input, false);
        }

        /// <summary>
        /// Splits a run of letters into element symbols, trying a two-letter symbol first and
        /// falling back to one letter; returns null if no split works.
        /// </summary>
        private static string CorrectCaps(string input)
        {
            if (input == null)
            {
                return null;
            }

            if (input.Length == 0)
            {
                // Empty is the success case that ends the recursion.
                return "";
            }

            string oneOrMore = null;
            string otherThings = null;

            string twoLetterOnly = null;
            string otherTwoLetterThings = null;

            //Option 1, the element is 2 letter name
            if (input.Length >= 2 && char.IsLower(input[1]))
            {
                var twoLetterSymbol = QSPeriodicTable.GetElement(new string(new[] { Char.ToUpper(input[0]), input[1] }));
                // An unknown two-letter symbol leaves only the one-letter reading below.
                // Symbols with atomic number 0 or lower are not accepted as elements.
                if (twoLetterSymbol != null && twoLetterSymbol.AtomicNumber > 0)
                {
                    twoLetterOnly = twoLetterSymbol.Symbol;
                    // Recursion can branch both ways at every letter, so the cost grows quickly
                    // with long runs.
                    otherTwoLetterThings = CorrectCaps(input.Substring(2));
                }
            }
            //Option 2 the element is 1 letter name
            if (twoLetterOnly == null || otherTwoLetterThings == null)
            {
                // Tried only when the two-letter reading fails on the rest of the run.
                var oneLetterSymbol = QSPeriodicTable.GetElement(Char.ToUpper(input[0]).ToString());
                if (oneLetterSymbol != null && oneLetterSymbol.AtomicNumber > 0)
                {
                    oneOrMore = oneLetterSymbol.Symbol;
                    otherThings = CorrectCaps(input.Substring(1));
                }
            }
            string resultToReturn = null;
            //Now we have symbol options, and we pick between them;
            if (twoLetterOnly != null && otherTwoLetterThings != null)
            {
                //the two letter option is valid, pick it!
                resultToReturn = twoLetterOnly + otherTwoLetterThings;
            }
            else if (oneOrMore != null && otherThings != null)
            {
                resultToReturn = oneOrMore + otherThings;
            }
            //if both fail, we return null
            return resultToReturn;

        }
    }

    /// <summary>
    /// Thrown when a run of letters is not a known element and failOnError is set.
    /// </summary>
    public class TokenException : Exception
    {
        public TokenException(string message) : base(message) { }
    }

    public class InvalidFormulaException : Exception
    {
        public InvalidFormulaException(string message) : base(message) { }

        public InvalidFormulaException(string message, Exception innerException) : base(message, innerException) { }
    }
}
