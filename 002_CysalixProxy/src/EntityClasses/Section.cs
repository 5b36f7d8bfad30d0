namespace Cysalix.Proxy.EntityClasses
{
    /// <summary>
    /// Ein Eintrag, der für eine Position ausgewählt wird; nur sein Name wird gespeichert.
    /// </summary>
    public class Section
    {
        public string Name { get; set; }
    }
}
