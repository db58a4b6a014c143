/*
 * Creates data-access objects by reflection from the assembly named by the DbProvider app setting,
 * so configuration picks the backend.
 */
namespace ElriLor.ProviderDbFactory
{
    using System.Configuration;

    using System.Reflection;
    public sealed class DataAccess
    {
        private static readonly string providerName = ConfigurationManager.AppSettings["DbProvider"];

        private DataAccess() { }

        public static IBlog CreateBlogDbAccess()
        {
            // With DbProvider set to X, this loads assembly X and instantiates
            // X.ElriLorDataProvider; CreateInstance returns null when that type is absent.
            string className = providerName + ".ElriLorDataProvider";
            return (IBlog)Assembly.Load(providerName).CreateInstance(className);
        }

        public static IPlus CreatePlusDbAccess()
        {
            string className = providerName + ".CSPlusDataProvider";
            return (IPlus)Assembly.Load(providerName).CreateInstance(className);
        }
    }
}
