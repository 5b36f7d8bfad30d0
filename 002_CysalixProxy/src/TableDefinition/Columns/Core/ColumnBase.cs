using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using Cysalix.Proxy.TableDefinition.Cells;
using Cysalix.Proxy.TableDefinition.Columns.Core;

namespace Cysalix.Proxy.TableDefinition.Columns.Core
{
    /// <summary>
    /// Basis für eine Tabellenspalte.
    /// </summary>
    /// <typeparam name="T">Generischer Typ für die Verkettung.</typeparam>
    [Serializable, DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ColumnBase<T> : Column
        where T : ColumnBase<T>
    {
        /// <summary>
        /// Erstellt eine Instanz vom <see cref="ColumnBase{T}"/>.
        /// </summary>
        /// <param name="header">Der Titel der Spalte.</param>
        protected ColumnBase(string header) : base(header)
        {
            // Default for all columns; GraphicalColumnBase overrides it with Center in its own
            // constructor.
            HorizontalAlignment = HorizontalAlignment.Left;
        }
        
        internal HorizontalAlignment HorizontalAlignment { get; private set; }

        /// <summary>
        /// Initialisert das Element.
        /// </summary>
        /// <param name="initColumnAction">Eine Aktion die auf diese Instanz ausgeführt wird.</param>
        /// <returns>Das aktuelle Element.</returns>
        public T InitWith(Action<T> initColumnAction)
        {
            // The cast holds only while T is the concrete class itself, as the constraint intends;
            // a null action throws here.
            initColumnAction.Invoke((T)this);
            // Returning the instance lets InitWith sit inside a fluent chain or a LINQ Select.
            return (T)this;
        }
        
        /// <summary>
        /// Legt die Ausrichtung des Inhaltes dieser Spalte fest.
        /// </summary>
        /// <param name="horizontalAlignment">Die Ausrichtung</param>
        /// <returns>Das hier bearbeitete Element.</returns>
        public T SetHorizontalAlignment(HorizontalAlignment horizontalAlignment)
        {
            // Setters overwrite and return this, so the last call in a chain wins.
            HorizontalAlignment = horizontalAlignment;
            return (T)this;
        }
    }
}
