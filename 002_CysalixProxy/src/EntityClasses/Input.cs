using System;
using System.Xml.Serialization;

namespace Cysalix.Proxy.EntityClasses
{
    [Serializable]
    public class Input : EntityBase
    {
        public int Amount { get; set; }

        /// <summary>
        /// Der Durchmesser in cm.
        /// </summary>
        public int Diameter { get; set; }

        /// <summary>
        /// Die Länge in cm.
        /// </summary>
        public int Length { get; set; }

        /// <summary>
        /// Diameter² × Length × Amount in cm³; the factor π/4 and the turn into m³ are applied to the
        /// sum by OrderPosition.CutPiecesSolidCubicMeterSum.
        /// </summary>
        [XmlIgnore]
        public double SolidCubicCentimeterWithoutFactor_PI_BY_4E6 => (double)Diameter * Diameter * Length * Amount;

        [XmlIgnore]
        public OrderPosition OwnerOrderPosition { get; set; }
    }
}
