/*
 * Fails only on a null value. Every other value passes.
 */
using System.Globalization;
using System.Windows.Controls;

namespace Cysalix.Proxy.EntityClasses.ValidationRules
{
    internal sealed class NotNullValidationRule : ValidationRule
    {
        private static NotNullValidationRule _default;

        public NotNullValidationRule()
        {
        }

        /// <summary>
        /// The shared instance is made on first access and then reused.
        /// </summary>
        public static NotNullValidationRule Default
        {
            get
            {
                if (_default == null) _default = new NotNullValidationRule();
                return _default;
            }
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (value == null)
            {
                return new ValidationResult(false, "Es wurde kein Wert gesetzt.");
            }
            return ValidationResult.ValidResult;
        }

        public ValidationResult Validate(object value)
        {
            return Validate(value, null);
        }
    }
}
