/*
 * Holds the final column array of a table, built either from ready-made columns or from bare
 * header strings. Both paths reject a null array, null entries and repeated headers. The
 * parameterless constructor gives a table with no columns.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using Cysalix.Proxy.Helper.Utils;
using Cysalix.Proxy.TableDefinition.Columns;

namespace Cysalix.Proxy.TableDefinition.Columns.Core;

/// <summary>
/// Eine Klasse die als Wrapper für das Array aller Spalten dient. 
/// </summary>
[Serializable, DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Never)]
public sealed class ColumnsBuilder
{
    internal ColumnsBuilder()
    {
        Columns = Array.Empty<Column>();
    }
    
    internal ColumnsBuilder(Column[] columns)
    {
        // Validate input:
        {
            if (columns == null)
                throw new ArgumentNullException(nameof(columns));

            // This check runs before the header check, because grouping by header would
            // dereference a null column.
            if (columns.Contains(null))
                throw new ArgumentException("Alle Werte müssen ungleich null sein.", nameof(columns));
            
            // Headers are compared with default string equality, so "Name" and "name" count as
            // different headers.
            if (columns.GroupBy(p => p.Header).Any(g => g.Count() > 1))
                throw new ArgumentException("Keine zwei Spalten dürfen dieselbe Überschrift haben.", nameof(columns)); 
        }

        Columns = columns;
    }
    
    internal ColumnsBuilder(string[] headers)
    {
        // Validate input:
        {
            if (headers == null)
                throw new ArgumentNullException(nameof(headers));

            if (headers.Contains(null))
                throw new ArgumentException("Alle Werte müssen ungleich null sein.", nameof(headers));
            
            if (headers.GroupBy(p => p).Any(g => g.Count() > 1))
                throw new ArgumentException("Keine zwei Spalten dürfen dieselbe Überschrift haben.", nameof(headers)); 
        }

        // Each header becomes a text column formatted with {0:N}, so 1234.5 renders as 1,234.50
        // under an English culture. Headers A and B give two text columns in that order.
        Columns = headers
            .Select(Column.Text)
            .Select(p => p.InitWith(p => p.SetStringFormat("{0:N}")))
            .ToArray();
    }

    /// <summary>
    /// Die Spalten die in diese Tabelle eingefügt werden soll.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Column[] Columns { get; private set; }
}
