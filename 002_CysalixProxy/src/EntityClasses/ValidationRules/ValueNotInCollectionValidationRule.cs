/*
 * Flags a property value that is already used by another item in a collection. The public Validate
 * overload packs the value, the collection, the item-value selector and the new-item flag into a
 * private wrapper. The override then asks the wrapper whether the value is already in use.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;

namespace Cysalix.Proxy.EntityClasses.ValidationRules
{
    internal sealed class ValueNotInCollectionValidationRule : ValidationRule
    {
        private static ValueNotInCollectionValidationRule _default;

        public ValueNotInCollectionValidationRule()
        {
        }

        public static ValueNotInCollectionValidationRule Default
        {
            get
            {
                if (_default == null) _default = new ValueNotInCollectionValidationRule();
                return _default;
            }
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Only wrapper values are checked, so any other object, including null, passes.
            var v = value as ValueNotInCollectionValidationRuleValue;
            if (v != null && v.IsPropertyValueInCollection)
            {
                return new ValidationResult(false, "Der Wert wird bereits verwendet.");
            }
            return ValidationResult.ValidResult;
        }

        /// <summary>
        /// getItemValue reads, from each collection item, the value that is compared with
        /// propertyValue.
        /// </summary>
        public ValidationResult Validate(object propertyValue, bool isNew, IEnumerable<object> collection, Func<object, object> getItemValue)
        {
            var value = new ValueNotInCollectionValidationRuleValue()
            {
                IsNew = isNew,
                PropertyValue = propertyValue,
                Collection = collection,
                GetItemValue = getItemValue,
            };
            return Validate(value, null);
        }

        private sealed class ValueNotInCollectionValidationRuleValue
        {
            public bool IsNew { get; set; }

            public object PropertyValue { get; set; }

            public IEnumerable<object> Collection { get; set; }

            public Func<object, object> GetItemValue { get; set; }

            public bool IsPropertyValueInCollection
            {
                get
                {
                    // A null Collection means no conflict.
                    var result = false;
                    if (Collection != null)
                    {
                        // Items whose selected value is null never match, so a null PropertyValue
                        // never counts as used. getItemValue runs twice for each item that
                        // matches.
                        Func<object, bool> func = (o) => GetItemValue(o) != null && GetItemValue(o).Equals(PropertyValue);
                        var count = Collection.Count(func);
                        // A new item must match nothing. An item that is not new may match once,
                        // which leaves room for its own entry in the collection. For example, the
                        // values A, B, A with PropertyValue A give a count of 2, which fails in
                        // both cases.
                        result = IsNew ? count > 0 : count > 1;
                    }
                    return result;
                }
            }
        }
    }
}
