using System;
using System.ComponentModel;
using System.Diagnostics;
using Cysalix.Proxy.TableDefinition.Columns.Core;

namespace Cysalix.Proxy.TableDefinition.Columns
{
    /// <summary>
    /// Eine Spalte die eine automatische Nummerierung enthält.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never), DebuggerStepThrough]
    public sealed class NumerationColumn : TextualColumnBase<NumerationColumn>
    {
        internal NumerationColumn(string header)
            : base(header)
        { /* For internal use. */ }

        /// <summary>
        /// The displayed numbers are not stored in this column; its kind marks it for automatic
        /// numbering.
        /// </summary>
        internal override ColumnKind ColumnKind => ColumnKind.Numeration;
    }
}
