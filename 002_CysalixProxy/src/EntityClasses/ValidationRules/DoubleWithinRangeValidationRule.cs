/*
 * Checks a double against a range whose bounds are each inclusive by default and can each be made
 * exclusive. On failure it gives an error message that writes the range in interval notation.
 */
using System;
using System.Globalization;
using System.Windows.Controls;

namespace Cysalix.Proxy.EntityClasses.ValidationRules
{
    internal sealed class DoubleWithinRangeValidationRule : ValidationRule
    {
        public DoubleWithinRangeValidationRule()
        {
            // By default the bounds are the int range rather than the double range.
            Min = Int32.MinValue;
            Max = Int32.MaxValue;
            MinExclusive = false;
            MaxExclusive = false;
        }

        public double Min { get; set; }

        public double Max { get; set; }

        public bool MinExclusive { get; set; }

        public bool MaxExclusive { get; set; }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Values that are not doubles, including null, are not checked and pass.
            if (value is Double d)
            {
                var minValid = MinExclusive ? d > Min : d >= Min;
                var maxValid = MaxExclusive ? d < Max : d <= Max;
                if (!minValid || !maxValid)
                {
                    // An exclusive bound is shown with an outward bracket. For example, Min 0 and
                    // Max 360 with MaxExclusive give "[0°;360°[", so 360 fails.
                    var sMin = MinExclusive ? "]" : "[";
                    var sMax = MaxExclusive ? "[" : "]";
                    var error = string.Format("Der Wert muss im Bereich {0}{1}°;{2}°{3} liegen.", sMin, Min, Max, sMax);
                    return new ValidationResult(false, error);
                }
            }
            return ValidationResult.ValidResult;
        }

        public ValidationResult Validate(double value)
        {
            return Validate(value, null);
        }
    }
}
