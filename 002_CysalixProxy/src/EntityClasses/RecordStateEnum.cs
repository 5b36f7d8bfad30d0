/*
 * Sent is the only member, so default(RecordStateEnum) is Sent.
 */
using System;

namespace Cysalix.Proxy.EntityClasses
{
    [Serializable()]
    public enum RecordStateEnum
    {
        Sent,
    }
}
