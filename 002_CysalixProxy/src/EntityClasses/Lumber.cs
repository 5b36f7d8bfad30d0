/*
 * Serializable lumber record with name and abbreviation; ToString shows only Name.
 */
using System;

namespace Cysalix.Proxy.EntityClasses
{
    [Serializable]
    public class Lumber : EntityBase
    {
        public string Name { get; set; }

        public string Abbreviation { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
