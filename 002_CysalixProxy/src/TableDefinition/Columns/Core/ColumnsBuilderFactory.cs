using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Cysalix.Proxy.TableDefinition.Columns.Core;

/// <summary>
/// Erstellt eine Instanz vom <see cref="ColumnsBuilder"/>.
/// </summary>
[Serializable, DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Never)]
public sealed class ColumnsBuilderFactory
{
    internal ColumnsBuilderFactory() { /* For internal use. */ }
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    public ColumnsBuilder ColumnBuilder { get; private set; }

    internal void CreateEmpty()
    {
        // Creates a builder with no columns, used before serializing so the builder is never null.
        ColumnBuilder = new ColumnsBuilder();
    }
    
    /// <summary>
    /// Erstellt ein Pair von <see cref="ColumnsBuilder"/>.
    /// </summary>
    /// <param name="columns">Die Spalten die der <see cref="ColumnsBuilder"/> aufnehmen soll.</param>
    public void Create(params Column[] columns)
    {
        // Throws on null entries or repeated headers, leaving the previous builder unchanged.
        ColumnBuilder = new ColumnsBuilder(columns);
    }
    
    /// <summary>
    /// Erstellt ein Pair von <see cref="ColumnsBuilder"/>.
    /// </summary>
    /// <param name="headers">Spaltenüberschriften die der <see cref="ColumnsBuilder"/> aufnehmen soll.</param>
    public void Create(params string[] headers)
    {
        // Every header becomes a text column with the N format, so numbers show grouping and two
        // decimals, for example 1234.5 as 1,234.50 in an English culture.
        ColumnBuilder = new ColumnsBuilder(headers);
    }
}
