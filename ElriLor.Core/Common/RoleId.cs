namespace ElriLor.Core.Common
{
    /// <summary>
    /// Role ids with a fixed meaning.
    /// </summary>
    public enum RoleId
    {
        SuperAdmin = 2
    }
}
