/*
 * Splits a formula string into typed tokens using regular expressions, several of them built from
 * the current culture's decimal and list separators, so the accepted syntax follows the culture.
 * ValidateFormulaCharacters throws if any character falls outside the allowed set. Tokenize
 * matches the combined pattern across the input, and GetTokenType classifies each match.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Welteren.Utils.Common.QSUtils
{
    internal class FormulaTokenizer
    {
        /// <summary>
        /// A capital letter, an optional lowercase letter and an optional charge, made of at most
        /// one digit followed by one or more plus signs, as in "Fe3+".
        /// </summary>
        public const string elemRegex = @"[A-Z][a-z]?(\d?\++)?";
        public const string bracketRegex = @"[()]";
        public readonly string numRegex = $@"\d+(\{ CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator}\d+)?";

        public readonly string commaRegex =
            $@"\s*{CultureInfo.CurrentCulture.TextInfo.ListSeparator }\s*";

        /// <summary>
        /// The decimal separator counts as a dot only when it has whitespace on both sides, so
        /// "1.5" stays a number. The middle dot and bullet count as dots with any surrounding
        /// spacing.
        /// </summary>
        public readonly string dotRegex =
            $@"((\s+{ CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator }\s+)|(\s*·\s*)|(\s*•\s*))";

        public readonly string validateRegex =
            $@"[^A-Za-z0-9()+*·•\s{ CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator }{ CultureInfo.CurrentCulture.TextInfo.ListSeparator }]";

        public enum TokenType
        {
            LeftBracket = 0,
            RightBracket,
            Number,
            Element,
            Comma,
            Dot,
            Unknown
        }

        public void ValidateFormulaCharacters(string input)
        {
            var invalidCharacters = "";
            foreach (Match item in Regex.Matches(input, validateRegex)) invalidCharacters += item.Value;

            if (invalidCharacters.Length > 0)
                throw new InvalidFormulaException($"Unknown formula character(s) {invalidCharacters}");
        }

        public List<KeyValuePair<TokenType, string>> Tokenize(string input)
        {
            // At each position the alternatives are tried from left to right, and text that no
            // alternative matches is skipped.
            var regex = string.Join("|", new[] {elemRegex, numRegex, bracketRegex, commaRegex, dotRegex});
            var tokens = new List<KeyValuePair<TokenType, string>>();
            foreach (Match item in Regex.Matches(input, regex))
                tokens.Add(new KeyValuePair<TokenType, string>(GetTokenType(item.Value), item.Value));

            return tokens;
        }

        /// <summary>
        /// Checks run in a fixed order: brackets, comma, dot, element, then number.
        /// </summary>
        private TokenType GetTokenType(string token)
        {
            Match m = null;

            if (token == ")") return TokenType.RightBracket;

            if (token == "(") return TokenType.LeftBracket;

            m = Regex.Match(token, commaRegex);
            if (m.Success) return TokenType.Comma;

            m = Regex.Match(token, dotRegex);
            if (m.Success) return TokenType.Dot;

            m = Regex.Match(token, elemRegex);
            // This is a partial match, so any token that contains an element pattern is classed as
            // an element.
            if (m.Success) return TokenType.Element;

            m = Regex.Match(token, numRegex);
            // Only a number that covers the whole token is accepted.
            if (m.Success && m.Length == token.Length) return TokenType.Number;

            throw new TokenException("Unexpected Token: " + token);
        }
    }
}
