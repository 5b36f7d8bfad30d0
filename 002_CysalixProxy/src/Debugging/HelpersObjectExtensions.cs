/*
 * Records values for debugging as they pass through an expression chain. Debug returns its
 * argument unchanged, and when the shared DebugInfos collection of SafeExecution.Instance is not
 * null it first adds a DebugInfo snapshot. The snapshot keeps the value's ToString text and an
 * optional description.
 */
using System;
using System.ComponentModel;

namespace Cysalix.Proxy.Debugging
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed class DebugInfo
    {
        public const string Null = "{null}";

        /// <summary>
        /// The value is turned to text right away, so the snapshot shows the object's state at this
        /// call; a null object is stored as the Null marker text.
        /// </summary>
        public DebugInfo(object @object, string description)
        {
            if (@object != null)
                Value = @object.ToString();
            else
                Value = Null;
            Description = description;
        }

        public string Value { get; private set; }

        public string Description { get; private set; }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static class ObjectExtensions
    {
        public static T Debug<T>(this T @object, string description)
        {
            if (SafeExecution.Instance.DebugInfos != null)
            {
                var debugInfo = new DebugInfo(@object, description);
                SafeExecution.Instance.DebugInfos.Add(debugInfo);
            }
            return @object;
        }

        public static T Debug<T>(this T @object)
        {
            return @object.Debug(null);
        }
    }
}
