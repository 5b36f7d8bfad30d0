namespace Cysalix.Proxy.EntityClasses
{
    /// <summary>
    /// Ein Eintrag, der für eine Position ausgewählt wird; nur sein Name wird gespeichert.
    /// </summary>
    public class ForestDistrict
    {
        public string Name { get; set; }
    }
}
