/*
 * Exposes two appSettings values and rereads the configuration on each property access.
 */
using System;
using System.Configuration;

namespace FT.GenericBL
{
    public static class GenericConfigManager
    {
        public static string WEBADMIN_CONN_STRING
        {
            get { return ConfigurationManager.AppSettings["WEBADMIN_CONN_STRING"]; }
        }

        public static bool EXCEPTION_STACKTRACE_STATUS
        {
            // A missing key gives false, and text other than true or false throws FormatException.
            get { return Convert.ToBoolean(ConfigurationManager.AppSettings["EXCEPTION_STACKTRACE_STATUS"]); }
        }
    }
}
