namespace Cysalix.Proxy.TableDefinition.Columns.Core;

/// <summary>
/// Die Art einer Spalte.
/// </summary>
internal enum ColumnKind
{
    Text,
    Numeration,
    Array,
    Color,
    Image,
    ChartRepresentation,
}
