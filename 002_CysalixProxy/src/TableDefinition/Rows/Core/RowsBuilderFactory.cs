using System;
using System.ComponentModel;
using System.Diagnostics;
using Cysalix.Proxy.TableDefinition.Cells;
using System.Collections.Generic;
using System.Linq;

namespace Cysalix.Proxy.TableDefinition.Rows.Core;

/// <summary>
/// Eine Klasse die eine Instanz vom <see cref="RowsBuilder"/> erstellt. 
/// </summary>
[Serializable, DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Never)]
public sealed class RowsBuilderFactory
{
    internal RowsBuilderFactory() { /* For internal use */ }
        
    [EditorBrowsable(EditorBrowsableState.Never)]
    public RowsBuilder RowsBuilder { get; private set; }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public IEnumerable<Cell[]> Values => RowsBuilder.Rows;

    /// <summary>
    /// Used before serializing so Values never meets a null builder; calling Values before any
    /// Create throws a NullReferenceException.
    /// </summary>
    internal void CreateEmpty()
    {
        RowsBuilder = new RowsBuilder(new Cell[0][]);
    }

    /// <summary>
    /// Erstellt eine einzeilige Liste mit Werten. 
    /// </summary>
    /// <param name="row">Die Zeile die in die Tabelle eingefügt werden soll.</param>
    public void CreateSingle(params Cell[] row)
    {
        RowsBuilder = new RowsBuilder(row);
    }

    /// <summary>
    /// Erstellt ein Pair von <see cref="RowsBuilder"/>.
    /// </summary>
    /// <param name="rows">Die Datenreihen die der <see cref="RowsBuilder"/> aufnehmen soll.</param>
    public void Create(IEnumerable<Cell[]> rows)
    {
        // Rows beyond SafeExecution.Instance.MaxRowsCount are dropped without notice; with a limit
        // of 100, 250 rows keep the first 100. A null sequence throws here, before the builder's
        // own null check.
        RowsBuilder = new RowsBuilder(rows.Take(SafeExecution.Instance.MaxRowsCount).ToArray());
    }

    /// <summary>
    /// Same as Create but without the row limit, so the whole sequence is materialised.
    /// </summary>
    internal void CreateUnlimited(IEnumerable<Cell[]> rows)
    {
        RowsBuilder = new RowsBuilder(rows.ToArray());
    }
}
