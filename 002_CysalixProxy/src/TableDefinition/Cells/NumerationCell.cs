/*
 * Table cell carrying a numeration key and a step, built only inside the assembly, for example
 * through Cell.Numeration("n", 2).
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Cysalix.Proxy.TableDefinition.Cells;

/// <summary>
/// Zelle für eine automatische Nummerierung.
/// </summary>
[Serializable, DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Never)]
public sealed class NumerationCell : Cell
{
    internal NumerationCell(string key, int step)
    {
        Key = key;
        Step = step;
    }

    internal string Key { get; private set; }

    internal int Step { get; private set; }
}
