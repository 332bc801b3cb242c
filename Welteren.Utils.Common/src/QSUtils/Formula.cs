/*
 * Parses a list of formula tokens into a tree of parts and sums the amount of each element across
 * them. The constructor takes tokens off the front of the shared list and recurses for brackets
 * and hydrate dots, so each nested call leaves the list positioned just after what it read. Commas
 * split the formula into sub-formulae, and numbers set the multiplier of the part added just
 * before them. Elements() merges each part's element amounts and then scales them, either by the
 * multiplier divided by the number of sub-formulae or, in Geometric style when commas were
 * present, by halving weights.
 */
using Welteren.Utils.Common.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Welteren.Utils.Common.QSUtils
{
    using static ChemicalFormulaParser;

    internal class Formula : IChemFormula
    {
        private readonly List<IChemFormula> _currentCompound;
        /// <summary>
        /// Holds one part list per comma-separated section, so its count is the number of commas
        /// plus one.
        /// </summary>
        private readonly List<List<IChemFormula>> _subFormulae;
        private double _multiplier;
        private readonly AmbiguousElementStyle _ambiguousElementStyle;
        /// <summary>
        /// Set when a comma is read, and used by Elements() to choose geometric weighting.
        /// </summary>
        private bool elementalSplittingRequired = false;

        /// <summary>
        /// Stops at a right bracket without removing it, so the caller that opened the bracket can
        /// check for it and remove it.
        /// </summary>
        public Formula(List<KeyValuePair<FormulaTokenizer.TokenType, string>> tokens,
            AmbiguousElementStyle ambiguousElements)
        {
            if (tokens.Count == 0) throw new TokenException("No tokens to parse!");
            _ambiguousElementStyle = ambiguousElements;
            _currentCompound = new List<IChemFormula>();
            _subFormulae = new List<List<IChemFormula>>();
            _multiplier = 1;
            var currentToken = tokens[0].Key;

            while (tokens.Count > 0 && currentToken != FormulaTokenizer.TokenType.RightBracket)
            {
                switch (currentToken)
                {
                    case FormulaTokenizer.TokenType.LeftBracket:
                        tokens.RemoveAt(0);
                        _currentCompound.Add(new Formula(tokens, ambiguousElements));
                        // The nested call returns at a right bracket or when the list runs out, so
                        // the next token must close the bracket.
                        if (tokens[0].Key != FormulaTokenizer.TokenType.RightBracket)
                            throw new TokenException("Expected close bracket");

                        tokens.RemoveAt(0);
                        break;
                    case FormulaTokenizer.TokenType.Comma:
                        _subFormulae.Add(_currentCompound);
                        _currentCompound = new List<IChemFormula>();
                        tokens.RemoveAt(0);

                        elementalSplittingRequired = true;

                        break;
                    case FormulaTokenizer.TokenType.Number:
                        var temp = double.Parse(tokens[0].Value);

                        // A number overwrites the multiplier of the last part: "H2" adds H and
                        // then sets its multiplier to 2, and "(OH)2" sets the nested formula's
                        // multiplier to 2.
                        _currentCompound[_currentCompound.Count - 1].SetMultiplier(temp);
                        tokens.RemoveAt(0);

                        break;
                    case FormulaTokenizer.TokenType.Element:
                        // Strips charge digits and plus signs from both ends of the token, so
                        // "Fe3+" becomes "Fe".
                        var s = tokens[0].Value.Trim('+', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
                        _currentCompound.Add(new FormulaElement(s));
                        tokens.RemoveAt(0);
                        break;
                    case FormulaTokenizer.TokenType.Dot:
                        {
                            tokens.RemoveAt(0);

                            var type = tokens[0].Key;

                            double mult = 1;

                            if (type == FormulaTokenizer.TokenType.Number)
                            {
                                mult = double.Parse(tokens[0].Value);
                                tokens.RemoveAt(0);
                            }

                            // The hydrate runs to the next right bracket or to the end of the
                            // list, so it absorbs everything after the dot. In "CuSO4·5H2O" the 5
                            // is read first, and H2O gets multiplier 5.
                            var hydrate = new Formula(tokens, ambiguousElements);
                            hydrate._multiplier *= mult;
                            _currentCompound.Add(hydrate);                            
                        }

                        break;
                }

                // When the list is empty the loop ends through the count check instead.
                if (tokens.Count > 0) currentToken = tokens[0].Key;
            }

            // Saves the last section, which is not followed by a comma.
            _subFormulae.Add(_currentCompound);
        }

        public void SetMultiplier(double value)
        {
            _multiplier = value;
        }

        public Dictionary<QSElement, double> Elements()
        {
            var eAns = new List<ElementAtomicNumber>();
            foreach (var subFormula in _subFormulae)
                foreach (var chemFormula in subFormula)
                {
                    var elements = chemFormula.Elements();
                    foreach (var elem in elements.Keys)
                    {
                        // A linear search keeps the elements in the order they are first seen, and
                        // the geometric weights below depend on that order.
                        var existingElement = eAns.FindIndex(element => element.Element == elem);
                        if (existingElement == -1) eAns.Add(new ElementAtomicNumber(elem, elements[elem]));
                        else eAns[existingElement].AddConcentration(elements[elem]);
                    }
                }

            var retVal = eAns.ToDictionary(e => e.Element, e => e.Concentration);

            if (elementalSplittingRequired && _ambiguousElementStyle == AmbiguousElementStyle.Geometric)
            {
                // The divisor is the sum of the weights 1, 1/2, 1/4 and so on, one per distinct
                // element. For 3 elements it is 1.75, so the shares are 1/1.75, 0.5/1.75 and
                // 0.25/1.75, each also times the amount and the multiplier.
                double divisor = 0;
                double pow = 1;
                foreach (var element in eAns)
                {
                    divisor += pow;
                    pow /= 2;
                }

                pow = 1;
                foreach (var element in eAns)
                {
                    retVal[element.Element] = (retVal[element.Element] * _multiplier * pow) / divisor;
                    pow /= 2;
                }
            }
            else
            {
                foreach (var element in eAns)
                {
                    // "Fe,Ni" in non-geometric style gives each element 1 × 1 / 2 = 0.5.
                    retVal[element.Element] = retVal[element.Element] * _multiplier / _subFormulae.Count;
                }
            }


            return retVal.ToDictionary();
        }


        /// <summary>
        /// Pairs an element with a running total, so amounts from several parts add up in place.
        /// </summary>
        internal class ElementAtomicNumber
        {
            internal ElementAtomicNumber(QSElement e, double concentration)
            {
                Element = e;
                Concentration = concentration;
            }

            public QSElement Element { get; private set; }
            public double Concentration { get; private set; }

            public void AddConcentration(double c)
            {
                Concentration += c;
            }
        }
    }
}
