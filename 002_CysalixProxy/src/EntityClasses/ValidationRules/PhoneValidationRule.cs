/*
 * Requires a phone number to contain at least three digit characters.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;

namespace Cysalix.Proxy.EntityClasses.ValidationRules
{
    internal sealed class PhoneValidationRule : ValidationRule
    {
        private static PhoneValidationRule _default;

        public PhoneValidationRule()
        {
        }

        public static PhoneValidationRule Default
        {
            get
            {
                if (_default == null) _default = new PhoneValidationRule();
                return _default;
            }
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // A null value counts as an empty string, with zero digits, so it fails. Values that
            // are not strings are not checked.
            if (value == null || value is String)
            {
                var s = value as string;
                // Only digits are counted, and separators are ignored. For example, "+1-2" has 2
                // digits and fails, while "(0) 12" has 3 and passes.
                var count = (s ?? string.Empty).Where(c => char.IsDigit(c)).Count();
                var t = count < 3;
                if (t)
                {
                    return new ValidationResult(false, "Die Nummer muss wenigstens 3 Ziffern enthalten.");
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
