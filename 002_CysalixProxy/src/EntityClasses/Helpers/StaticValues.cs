namespace Cysalix.Proxy.EntityClasses.Helpers
{
    /// <summary>
    /// Die Längengrenzen einer neuen Position in cm.
    /// </summary>
    public static class StaticValues
    {
        public const int MinLength = 100;

        public const int MaxLength = 2000;
    }
}
