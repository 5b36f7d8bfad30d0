using System;
using System.CodeDom.Compiler;

namespace Cysalix.Proxy.EntityClasses
{
    [GeneratedCode("Xsd2Code", "3.4.0.38968")]
    [Serializable()]
    public enum RescuePointSignEnum
    {
        Unknown = 0,
        No = 1,
        Yes = 2,
    }
}
