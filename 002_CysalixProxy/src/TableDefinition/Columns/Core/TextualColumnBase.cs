using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;

namespace Cysalix.Proxy.TableDefinition.Columns.Core
{
    /// <summary>
    /// Basis für eine textuellen Tabellenspalte.
    /// </summary>
    /// <typeparam name="T">Generischer Typ für die Verkettung.</typeparam>
    [Serializable, DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class TextualColumnBase<T> : ColumnBase<T>, ITextualColumn
        where T : TextualColumnBase<T>
    {
        /// <summary>
        /// The weight is kept as an OpenType int, for example 400 for normal and 700 for bold, and
        /// the constructor sets it again from FontWeights.Normal.
        /// </summary>
        private int _weightValue = 400;
        
        /// <summary>
        /// Erstellt eine Instanz vom <see cref="TextualColumnBase{T}"/>.
        /// </summary>
        /// <param name="header">Der Titel der Spalte.</param>
        protected TextualColumnBase(string header) : base(header)
        {
            // Sets the default from the WPF constant rather than the literal, so both agree.
            _weightValue = FontWeights.Normal.ToOpenTypeWeight();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public string StringFormat { get; private set; }

        /// <summary>
        /// Rebuilt from the stored number on every read.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public FontWeight FontWeight => FontWeight.FromOpenTypeWeight(_weightValue);

        /// <summary>
        /// Legt eine optionale Formatierung von datenbestimmten Objekten in Zeichenketten fest.
        /// </summary>
        /// <param name="stringFormat">Das optionale Format.</param>
        /// <returns>Das aktuelle Element.</returns>
        public T SetStringFormat(string stringFormat)
        {
            // Null means no format; the text is used as given, without a check.
            StringFormat = stringFormat;
            return (T)this;
        }

        /// <summary>
        /// Legt die Strichstärke des Schriftbildes auf das definierte Niveau fest.
        /// </summary>
        /// <param name="fontWeight">Die Strichstärke.</param>
        /// <returns>Das aktuelle Element.</returns>
        public T SetFontWeight(FontWeight fontWeight)
        {
            // Only the OpenType number is kept, so a weight that comes back from FontWeight is an
            // equal value built from it.
            _weightValue = fontWeight.ToOpenTypeWeight();
            return (T)this;
        }
    }
}
