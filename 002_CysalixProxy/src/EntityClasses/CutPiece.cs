using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;

namespace Cysalix.Proxy.EntityClasses
{
    [Serializable]
    public class CutPiece : EntityBase
    {
        public bool Deleted { get; set; }

        public ObservableCollection<Input> Inputs { get; set; } = new();

        /// <summary>
        /// The latest input counts; earlier ones are kept until Cleanup.
        /// </summary>
        [XmlIgnore]
        public Input CurrentInput => Inputs.LastOrDefault();

        [XmlIgnore]
        public OrderPosition OwnerOrderPosition { get; set; }
    }
}
