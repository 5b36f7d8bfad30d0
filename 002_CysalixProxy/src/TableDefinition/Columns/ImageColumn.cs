using System;
using System.ComponentModel;
using System.Diagnostics;
using Cysalix.Proxy.TableDefinition.Columns.Core;

namespace Cysalix.Proxy.TableDefinition.Columns
{
    /// <summary>
    /// Eine Spalte die Bilder anzeigen kann.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never), DebuggerStepThrough]
    public sealed class ImageColumn : GraphicalColumnBase<ImageColumn>
    {
        internal ImageColumn(string header) : base(header)
        { /* For internal use. */ }

        /// <summary>
        /// Inherits the 16 by 16 size and centred alignment from GraphicalColumnBase.
        /// </summary>
        internal override ColumnKind ColumnKind => ColumnKind.Image;
    }
}
