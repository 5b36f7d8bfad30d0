using System;
using System.ComponentModel;
using System.Diagnostics;
using Cysalix.Proxy.TableDefinition.Columns.Core;

namespace Cysalix.Proxy.TableDefinition.Columns
{
    /// <summary>
    /// Telt eine Spalte die Farben anzeigen kann.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never), DebuggerStepThrough]
    public sealed class ColorColumn : GraphicalColumnBase<ColorColumn>
    {
        /// <summary>
        /// Inherits the 16 by 16 size and centred alignment from GraphicalColumnBase.
        /// </summary>
        internal ColorColumn(string header)
            : base(header)
        { /* For internal use. */ }

        /// <summary>
        /// The kind decides how the column and its cells are shown.
        /// </summary>
        internal override ColumnKind ColumnKind => ColumnKind.Color;
    }
}
