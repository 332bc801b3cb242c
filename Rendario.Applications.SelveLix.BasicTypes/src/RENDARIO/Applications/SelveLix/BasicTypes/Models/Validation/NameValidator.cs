/*
 * Accepts a name only if it contains none of backslash, slash, colon, asterisk, question mark,
 * double quote, less-than, greater-than or pipe.
 */
using System.Text.RegularExpressions;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Validation
{
    public static class NameValidator
    {
        public const string NameRegexValidation = @"^[^\\/:*?""<>|]*$";

        public const string NameErrorMessage = "A {0} name can't contain any of the following characters:\n"
                                               + @" \ / : * ? "" < > |";

        // https://support.microsoft.com/en-ca/help/905231/information-about-the-characters-that-you-cannot-use-in-site-names,-fo
        public static bool NameIsOkay(string name)
        {
            // The pattern allows zero characters, so an empty string passes; IgnoreCase has no
            // effect on this character set, and a null name throws ArgumentNullException.
            return Regex.IsMatch(name, NameRegexValidation, RegexOptions.IgnoreCase);
        }
    }
}
