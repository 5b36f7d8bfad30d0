using System;

namespace Cysalix.Proxy.EntityClasses
{
    [Serializable]
    public class Fix : EntityBase
    {
        /// <summary>
        /// Die feste Länge in cm.
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// Two fixes with the same value are equal, so Save keeps each value once.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is Fix fix && fix.Value == Value;
        }

        public override int GetHashCode()
        {
            return Value;
        }
    }
}
