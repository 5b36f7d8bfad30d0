using System.ComponentModel;

namespace Cysalix.Proxy.TableDefinition.Columns.Core;

/// <summary>
/// Markiert eine textuelle Tabellenspalte.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
public interface ITextualColumn
{
}
