namespace Cysalix.Proxy.EntityClasses
{
    /// <summary>
    /// Markiert einen Datensatz.
    /// </summary>
    public interface IEntity
    {
    }
}
