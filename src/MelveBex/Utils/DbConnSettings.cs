/*
 * Holds a connection name, provider name, connection string and provider factory, all empty or
 * null until assigned.
 */
using System.Data.Common;

namespace MelveBex.Utils
{
    public class DbConnSettings
    {
        public string ConnName = string.Empty;
        public string ProviderName = string.Empty;
        public string ConnStr = string.Empty;
        public DbProviderFactory ProviderFactory = null;
    }
}
