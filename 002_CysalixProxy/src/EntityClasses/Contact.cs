/*
 * Serializable entity that adds no members to EntityBase.
 */
using System;

namespace Cysalix.Proxy.EntityClasses
{
    [Serializable]
    public class Contact : EntityBase
    {
    }
}
