/*
 * Rejects values whose text form does not match Pattern. Null values pass.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Controls;

namespace Cysalix.Proxy.EntityClasses.ValidationRules
{
    internal sealed class MatchesRegexValidationRule : ValidationRule
    {
        /// <summary>
        /// The default pattern ".*" matches any text, so every value passes.
        /// </summary>
        public MatchesRegexValidationRule() : this(".*")
        {
        }

        public MatchesRegexValidationRule(string pattern)
        {
            Pattern = pattern;
        }

        public string Pattern { get; set; }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            var s = System.Convert.ToString(value, cultureInfo);
            if (value != null)
            {
                // IsMatch finds the pattern anywhere in the text unless Pattern has anchors, so
                // the whole text has to match only when Pattern anchors it.
                var r = !Regex.IsMatch(s, Pattern);
                if (r)
                {
                    return new ValidationResult(false, "Das Format ist fehlerhaft.");
                }
            }
            return ValidationResult.ValidResult;
        }

        public ValidationResult Validate(string value)
        {
            return Validate(value, null);
        }
    }
}
