/*
 * Cell that holds several values at once. Its constructor rejects a null array or any null element
 * and names the offending parameter through Member.GetName.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using Cysalix.Proxy.Helper.Utils;

namespace Cysalix.Proxy.TableDefinition.Cells
{
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Serializable]
    public sealed class ArrayCell : Cell
    {
        internal ArrayCell(params object[] values)
        {
            if (values == null)
            {
                // The lambda captures values, so its body is a member access on the captured
                // variable and GetName returns "values".
                throw new ArgumentNullException(Member.GetName(() => values));
            }

            // Contains(null) checks every element, so one null entry anywhere fails the whole
            // construction.
            if (values.Contains(null))
            {
                throw new ArgumentException("Alle Werte müssen ungleich null sein.", Member.GetName(() => values));
            }

            Values = values;
        }

        internal object[] Values { get; private set; }
    }
}
