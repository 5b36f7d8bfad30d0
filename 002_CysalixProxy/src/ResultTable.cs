using Cysalix.Proxy.Helper.Utils;
using Cysalix.Proxy.TableDefinition;
using Cysalix.Proxy.TableDefinition.Cells;
using Cysalix.Proxy.TableDefinition.Columns;
using Cysalix.Proxy.TableDefinition.Columns.Core;
using Cysalix.Proxy.TableDefinition.Rows;
using Cysalix.Proxy.TableDefinition.Rows.Core;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Compression;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;

#pragma warning disable CS1591

namespace Cysalix.Proxy;

/// <summary>
/// Die Klasse welche die Spalten- und Zeileninformationen für eine Tabelle. 
/// </summary>
[Serializable, DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Never)]
public sealed class ResultTable
{
    internal ResultTable()
    {
        // Both factories start without a builder; only Create or CreateEmpty fills them.
        Columns = new();
        Rows = new();
    }
    
    /// <summary>
    /// Ruft die Spalteninstanz ab.
    /// </summary>
    public ColumnsBuilderFactory Columns { get; private set; }

    /// <summary>
    /// Ruft die Zeileninstanz ab.
    /// </summary>
    public RowsBuilderFactory Rows { get; private set; }

    /// <summary>
    /// Ruft einen zusätzlichen Kopftext ab oder legt diesen fest.
    /// </summary>
    public string ExtraHeaderText { get; set; }

    /// <summary>
    /// Ruft einen zusätzlichen Fußtext ab oder legt diesen fest.
    /// </summary>
    public string ExtraFooterText { get; set; }

    [OnSerializing]
    // ReSharper disable once UnusedMember.Local
    private void OnSerializing(StreamingContext context)
    {
        // Serialization would otherwise write null builders, and readers that go through Values or
        // Columns would fail on them.
        if (Columns.ColumnBuilder == null)
            Columns.CreateEmpty();
        
        // Fills only missing parts; a table that already has columns or rows keeps them unchanged.
        if (Rows.RowsBuilder == null)
            Rows.CreateEmpty();
    }
}
