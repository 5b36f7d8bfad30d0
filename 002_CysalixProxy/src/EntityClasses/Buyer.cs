/*
 * Serializable buyer record whose ToString shows its Name alone.
 */
using System;

namespace Cysalix.Proxy.EntityClasses
{
    [Serializable]
    public class Buyer : EntityBase
    {
        public string Name { get; set; }

        public string Abbreviation { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
