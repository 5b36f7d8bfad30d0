using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Media;

namespace Cysalix.Proxy.TableDefinition.Cells;

/// <summary>
/// Zelle für Farbwerte.
/// </summary>
[Serializable, DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Never)]
public sealed class ColorCell : Cell
{
    /// <summary>
    /// Only the four channel bytes are stored, so the cell stays serializable without keeping a WPF
    /// brush.
    /// </summary>
    internal ColorCell(byte a, byte r, byte g, byte b)
    {
        A = a;
        R = r;
        G = g;
        B = b;
    }

    /// <summary>
    /// Erstellt eine neue <see cref="ColorCell"/>.
    /// </summary>
    /// <param name="brush">Der Pinsel der Zelle.</param>
    internal ColorCell(SolidColorBrush brush)
        : this(brush.Color.A, brush.Color.R, brush.Color.G, brush.Color.B)
    { }

    internal byte A { get; private set; }

    internal byte R { get; private set; }

    internal byte G { get; private set; }

    internal byte B { get; private set; }

    /// <summary>
    /// Gibt die Zeichenkette der Farbe.
    /// </summary>
    /// <returns>Eine Zeichenkette die die Farbe beschreibt.</returns>
    public override string ToString()
    {
        // Uses the WPF colour text form, with alpha first, for example #FF0080C0.
        return System.Windows.Media.Color.FromArgb(A, R, G, B).ToString();
    }
}
