using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Cysalix.Proxy.TableDefinition.Cells;

/// <summary>
/// Zelle für einen beliebigen Wert, der als Text angezeigt wird.
/// </summary>
[Serializable, DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Never)]
public sealed class TextCell : Cell
{
    internal TextCell(object value)
    {
        Value = value;
    }

    internal object Value { get; private set; }
}
