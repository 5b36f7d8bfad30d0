/*
 * Serializable size grade entity holding only an abbreviation beyond EntityBase.
 */
using System;

namespace Cysalix.Proxy.EntityClasses
{
    [Serializable]
    public class SizeGrade : EntityBase
    {
        public string Abbreviation { get; set; }
    }
}
