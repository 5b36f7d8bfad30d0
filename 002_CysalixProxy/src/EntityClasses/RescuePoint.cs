/*
 * Serializable entity holding a string Id beside what EntityBase provides.
 */
using System;

namespace Cysalix.Proxy.EntityClasses
{
    [Serializable]
    public class RescuePoint : EntityBase
    {
        public string Id { get; set; }
    }
}
