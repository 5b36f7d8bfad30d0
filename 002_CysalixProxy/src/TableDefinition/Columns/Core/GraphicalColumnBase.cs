using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using Cysalix.Proxy.TableDefinition.Cells;

namespace Cysalix.Proxy.TableDefinition.Columns.Core
{
    /// <summary>
    /// Basis für eine grafische Tabellenspalte.
    /// </summary>
    /// <typeparam name="T">Generischer Typ für die Verkettung.</typeparam>
    [Serializable, DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class GraphicalColumnBase<T> : ColumnBase<T>
        where T : GraphicalColumnBase<T>
    {
        
        /// <summary>
        /// Erstellt eine Instanz vom <see cref="GraphicalColumnBase{T}"/>.
        /// </summary>
        /// <param name="header">Der Titel der Spalte.</param>
        protected GraphicalColumnBase(string header) : base(header)
        {
            // Default cell size of 16 by 16 units; the values are not checked, so zero or negative
            // sizes pass.
            SetSize(16, 16);
            // Runs after ColumnBase has set Left, so graphical columns start centred.
            SetHorizontalAlignment(global::System.Windows.HorizontalAlignment.Center);
        }

        /// <summary>
        /// Ruft die Breite der Zellen dieser Spalte ab oder legt diese fest.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double Width { get; private set; }

        /// <summary>
        /// Ruft die Höhe der Zellen dieser Spalte ab oder legt diese fest.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double Height { get; private set; }

        /// <summary>
        /// Legt die maximale Höhe und Breite der Zellen dieser Spalte fest.
        /// </summary>
        /// <param name="width">The Breite der Zellen dieser Spalte.</param>
        /// <param name="height">The Höhe der Zellen dieser Spalte.</param>
        /// <returns>Das aktuelle Element.</returns>
        public T SetSize(double width, double height)
        {
            // Sets the maximum cell size; both values are replaced together.
            Width = width;
            Height = height;
            return (T)this;
        }
    }
}
