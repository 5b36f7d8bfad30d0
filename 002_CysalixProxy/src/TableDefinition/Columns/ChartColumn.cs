using System;
using System.Diagnostics;
using Cysalix.Proxy.TableDefinition.Columns.Core;
using System.ComponentModel;

namespace Cysalix.Proxy.TableDefinition.Columns;

/// <summary>
/// Telt eine Spalte die Graphen anzeigen kann.
/// </summary>
[Serializable, EditorBrowsable(EditorBrowsableState.Never), DebuggerStepThrough]
public sealed class ChartColumn : ColumnBase<ChartColumn>
{
    internal ChartColumn(string header)
        : base(header)
    {
        /* For internal use. */
    }

    /// <summary>
    /// Carries no size or text settings; its cells are ChartCell data pairs.
    /// </summary>
    internal override ColumnKind ColumnKind => ColumnKind.ChartRepresentation;
}
