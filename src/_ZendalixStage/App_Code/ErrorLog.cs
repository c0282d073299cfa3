/*
 * Appends one timestamped message line per exception to App_Data/ErrorLog.txt, adding the stack
 * trace when the flag asks for it.
 */
using System;
using System.IO;
using System.Web;

namespace FT.GenericBL
{
    public static class ErrorLog
    {
        public static void WriteLog(string source, string methodName, bool stackTraceStatus, Exception ex)
        {
            string entry = DateTime.Now + " " + source + " " + methodName + ": " + ex.Message + Environment.NewLine;
            if (stackTraceStatus)
                entry += ex.StackTrace + Environment.NewLine;
            // The path is resolved through the current HTTP request, so calls need one.
            File.AppendAllText(HttpContext.Current.Server.MapPath("~/App_Data/ErrorLog.txt"), entry);
        }
    }
}
