/*
 * Wraps the table's rows as a jagged cell array and takes either many rows or a single row. Both
 * constructors reject a null input and null entries. Rows may differ in length.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using Cysalix.Proxy.Helper.Utils;
using Cysalix.Proxy.TableDefinition.Cells;

namespace Cysalix.Proxy.TableDefinition.Rows.Core;

/// <summary>
/// Eine Klasse die als Wrapper für das Array aller Zeilen dient. 
/// </summary>
[Serializable, DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Never)]
public sealed class RowsBuilder
{
    internal RowsBuilder(Cell[][] rows)
    {
        // Validate input:
        {
            if (rows == null)
                throw new ArgumentNullException(nameof(rows));

            // Only whole rows are checked here; the cells inside each row are not inspected.
            if (rows.Contains(null))
                throw new ArgumentException("Alle Werte müssen ungleich null sein.", nameof(rows));
        }

        Rows = rows;
    }
    
    internal RowsBuilder(params Cell[] row)
    {
        // Validate input:
        {
            if (row == null)
                throw new ArgumentNullException(nameof(row));

            if (row.Contains(null))
                throw new ArgumentException("Alle Werte müssen ungleich null sein.", nameof(row));
        }
        
        // The single row is wrapped as the only element, so three cells give Rows.Length 1 and
        // Rows[0].Length 3.
        Rows = new Cell[][] { row };
    }
    
    /// <summary>
    /// Zeilen sind Zellen.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Cell[][] Rows { get; private set; }
}
