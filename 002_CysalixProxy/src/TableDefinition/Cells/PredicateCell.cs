using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Cysalix.Proxy.TableDefinition.Cells;

/// <summary>
/// Zelle ohne Daten, die eine Bedingung markiert.
/// </summary>
[Serializable, DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Never)]
public sealed class PredicateCell : Cell
{
    internal PredicateCell()
    { /* For internal use. */ }
}
