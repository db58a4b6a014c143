namespace ElriLor.ProviderDbFactory
{
    /// <summary>
    /// Contract for the provider's add-on features.
    /// </summary>
    public interface IPlus
    {
    }
}
