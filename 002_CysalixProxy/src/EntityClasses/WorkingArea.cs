/*
 * Serializable working area made of a forest district name and a section name. It reports a
 * validation error for each of the two properties and restores both strings when an edit is
 * cancelled.
 */
using System;

namespace Cysalix.Proxy.EntityClasses
{
    [Serializable]
    public class WorkingArea : EntityBase
    {
        public string ForestDistrict { get; set; }

        public string Section { get; set; }

        public override string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case nameof(ForestDistrict):
                        return ValidationRules.StringNotEmptyValidationRule.Default.Validate(ForestDistrict).ErrorContent as string;
                    case nameof(Section):
                        return ValidationRules.StringNotEmptyValidationRule.Default.Validate(Section).ErrorContent as string;
                    default:
                        // Any other column name falls through to EntityBase's indexer.
                        return base[columnName];
                }
            }
        }

        protected override void OnCancelEdit()
        {
            // Both strings are copied back from _backupCopy before EntityBase's own cancel runs.
            var c = _backupCopy as WorkingArea;
            ForestDistrict = c.ForestDistrict;
            Section = c.Section;
            base.OnCancelEdit();
        }

        public override string ToString()
        {
            // With "North" and "12" this gives "North, 12"; a null part becomes empty text, as in
            // ", 12".
            return string.Join(", ", ForestDistrict, Section);
        }
    }
}
