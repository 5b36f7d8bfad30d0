/*
 * Defines the plain text column type, which is created through Column.Text and reports the Text
 * kind. Its string format and font weight come from the shared textual base.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using Cysalix.Proxy.TableDefinition.Columns.Core;
using Cysalix.Proxy.TableDefinition.Cells;

namespace Cysalix.Proxy.TableDefinition.Columns
{
    /// <summary>
    /// Eine Textspalte.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never), DebuggerStepThrough]
    public sealed class TextColumn : TextualColumnBase<TextColumn>  {
        internal TextColumn(string header)
            : base(header)
        { /* For internal use. */ }

        internal override ColumnKind ColumnKind => ColumnKind.Text;
    }
}
