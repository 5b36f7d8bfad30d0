using System;
using System.Diagnostics;
using Cysalix.Proxy.Helper.Utils;
using System.ComponentModel;

namespace Cysalix.Proxy.TableDefinition.Cells;

/// <summary>
/// Zelle für Bild-Zeichenkette.
/// </summary>
[Serializable, DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Never)]
public sealed class ImageCell : Cell
{
    internal ImageCell(string path)
    {
        // Only null is rejected; an empty string or a missing file passes.
        if (path == null)
            throw new ArgumentNullException(Member.GetName(() => path));
        
        Path = path;
    }

    /// <summary>
    /// The path is kept as given and returned as is by ToString.
    /// </summary>
    internal string Path { get; private set; }

    /// <summary>
    /// Gibt den Pfad zum Bild an.
    /// </summary>
    /// <returns>Eine Zeichenkette die auf ein Bild zeigt.</returns>
    public override string ToString()
    {
        return Path;
    }
}
