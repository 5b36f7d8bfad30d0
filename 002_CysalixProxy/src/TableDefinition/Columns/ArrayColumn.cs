using System;
using System.ComponentModel;
using System.Diagnostics;
using Cysalix.Proxy.TableDefinition.Columns.Core;

namespace Cysalix.Proxy.TableDefinition.Columns
{
    /// <summary>
    /// Eine Spalte wo die Daten tabellarisch eingefügt.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never), DebuggerStepThrough]
    public sealed class ArrayColumn : TextualColumnBase<ArrayColumn>
    {
        internal ArrayColumn(string header)
            : base(header)
        { /* For internal use. */ }

        /// <summary>
        /// Same textual settings as a text column; only the kind differs.
        /// </summary>
        internal override ColumnKind ColumnKind => ColumnKind.Array;
    }
}
