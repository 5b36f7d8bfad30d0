/*
 * WPF validation rule that accepts only a non-empty string and otherwise reports a German message.
 * WorkingArea reads its ErrorContent to give an error for each property.
 */
using System.Globalization;
using System.Windows.Controls;

namespace Cysalix.Proxy.EntityClasses.ValidationRules
{
    internal sealed class StringNotEmptyValidationRule : ValidationRule
    {
        private static StringNotEmptyValidationRule _default;

        public static StringNotEmptyValidationRule Default
        {
            get
            {
                if (_default == null) _default = new StringNotEmptyValidationRule();
                return _default;
            }
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Null, an empty text and any value that is not a string fail.
            if (string.IsNullOrEmpty(value as string))
            {
                // A text made only of spaces passes, since IsNullOrEmpty does not trim.
                return new ValidationResult(false, "Es wurde kein Text eingegeben.");
            }
            return ValidationResult.ValidResult;
        }

        /// <summary>
        /// Overload used by WorkingArea's indexer. ErrorContent of ValidResult is null, so the
        /// indexer yields null for valid text.
        /// </summary>
        public ValidationResult Validate(object value)
        {
            return Validate(value, null);
        }
    }
}
