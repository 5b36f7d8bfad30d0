using System.Collections.Generic;
using System.ComponentModel;
using Cysalix.Proxy.Debugging;

namespace Cysalix.Proxy;

/// <summary>
/// Die Einstellungen, die der Host für die Ausführung eines Skripts festlegt.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
public sealed class SafeExecution
{
    private SafeExecution() { /* For internal use. */ }

    public static SafeExecution Instance { get; } = new();

    /// <summary>
    /// Die Liste, in die Debug Werte aufnimmt; null, solange nicht aufgezeichnet wird.
    /// </summary>
    public List<DebugInfo> DebugInfos { get; internal set; }

    /// <summary>
    /// Die höchste Anzahl an Zeilen, die Rows.Create übernimmt.
    /// </summary>
    public int MaxRowsCount { get; internal set; } = 1000;
}
