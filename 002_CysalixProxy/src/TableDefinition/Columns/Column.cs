using System;
using System.ComponentModel;
using System.Diagnostics;
using Cysalix.Proxy.TableDefinition.Cells;
using Cysalix.Proxy.TableDefinition.Columns.Core;

namespace Cysalix.Proxy.TableDefinition.Columns
{
    /// <summary>
    /// Basis für alle Spalten einer Tabelle.
    /// </summary>
    [Serializable, DebuggerStepThrough]
    public abstract class Column
    {
        /// <summary>
        /// Each concrete column reports a fixed kind; internal so only this assembly can add kinds.
        /// </summary>
        internal abstract ColumnKind ColumnKind { get; }
        
        /// <summary>
        /// Erstellt eine Instanz vom <see cref="Column"/>.
        /// </summary>
        /// <param name="header">Der Titel der Spalte.</param>
        protected Column(string header)
        {
            // Header is not checked here; null and duplicate headers are only caught when the
            // columns are put into a ColumnsBuilder.
            Header = header;
        }
        
        /// <summary>
        /// Ruft den Titel der Spalte ab oder legt diesen fest.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Header { get; private set; }

        /// <summary>
        /// Erstellt eine neue <see cref="TextColumn"/>.
        /// </summary>
        /// <param name="header">Der Titel der Spalte.</param>
        /// <returns>Eine Textspalte.</returns>
        public static TextColumn Text(string header)
        {
            // Each factory method returns a new column with the defaults of its base class, ready
            // for chained setters.
            return new TextColumn(header);
        }

        /// <summary>
        /// Erstellt eine neue <see cref="NumerationColumn"/>.
        /// </summary>
        /// <param name="header">Der Titel der Spalte.</param>
        /// <returns>Eine Textspalte.</returns>
        public static NumerationColumn Numeration(string header)
        {
            return new NumerationColumn(header);
        }

        /// <summary>
        /// Erstellt eine neue <see cref="ArrayColumn"/>.
        /// </summary>
        /// <param name="header">Der Titel der Spalte.</param>
        /// <returns>Eine Textspalte.</returns>
        public static ArrayColumn Array(string header)
        {
            // Array columns share the textual settings: format and font weight.
            return new ArrayColumn(header);
        }

        /// <summary>
        /// Erstellt eine neue <see cref="ColorColumn"/>.
        /// </summary>
        /// <param name="header">Der Titel der Spalte.</param>
        /// <returns>Eine Farbspalte.</returns>
        public static ColorColumn Color(string header)
        {
            return new ColorColumn(header);
        }
        
        /// <summary>
        /// Erstellt eine neue <see cref="ImageColumn"/>.
        /// </summary>
        /// <param name="header">Der Titel der Spalte.</param>
        /// <returns>Eine Bildspalte.</returns>
        public static ImageColumn Image(string header)
        {
            // Image and colour columns start at 16 by 16, centred.
            return new ImageColumn(header);
        }
        
        /// <summary>
        /// Erstellt eine neue <see cref="ChartColumn"/>.
        /// </summary>
        /// <param name="header">Der Titel der Spalte.</param>
        /// <returns>Eine Diagrammspalte.</returns>
        public static ChartColumn Chart(string header)
        {
            // Chart columns have neither size nor text settings.
            return new ChartColumn(header);
        }
    }
}
