/*
 * Exposes the PAYOUT_REPORT appSettings value, and a missing key yields null.
 */
using System.Configuration;

public static class ConfigManager
{
    public static string PAYOUT_REPORT
    {
        get { return ConfigurationManager.AppSettings["PAYOUT_REPORT"]; }
    }
}
