using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Cysalix.Proxy.TableDefinition.Cells;

/// <summary>
/// Basis für eine einzelne Tabellenzelle.
/// </summary>
[Serializable, DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Never)]
public abstract partial class Cell
{
}
