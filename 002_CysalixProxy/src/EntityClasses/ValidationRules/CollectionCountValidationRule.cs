/*
 * WPF validation rule that fails with a German message unless the value is a collection with at
 * least one item, and otherwise returns ValidResult. One shared instance is reached through
 * Default.
 */
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;

namespace Cysalix.Proxy.EntityClasses.ValidationRules
{
    internal sealed class CollectionCountValidationRule : ValidationRule
    {
        private static CollectionCountValidationRule _default;

        /// <summary>
        /// The instance is created on first access and returned on every later call.
        /// </summary>
        public static CollectionCountValidationRule Default
        {
            get
            {
                if (_default == null) _default = new CollectionCountValidationRule();
                return _default;
            }
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // A null value, or one that is not a collection, counts as empty.
            if (!(value is IEnumerable collection) || !collection.Cast<object>().Any())
            {
                // Cast<object>().Any() stops at the first item, so at most one element is
                // enumerated.
                return new ValidationResult(false, "Es muss wenigstens ein Eintrag gewählt werden.");
            }
            return ValidationResult.ValidResult;
        }

        /// <summary>
        /// Overload for callers outside WPF binding; it passes a null culture, which the check
        /// above never reads.
        /// </summary>
        public ValidationResult Validate(object value)
        {
            return Validate(value, null);
        }
    }
}
