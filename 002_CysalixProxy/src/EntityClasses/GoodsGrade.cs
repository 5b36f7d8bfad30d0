/*
 * Serializable goods grade entity that adds nothing to EntityBase.
 */
using System;

namespace Cysalix.Proxy.EntityClasses
{
    [Serializable]
    public class GoodsGrade : EntityBase
    {
    }
}
