using System;
using System.Text;

namespace cymetix.Data.Common
{
    /// <summary>
    /// The text of an error report, shared by the worker and the GUI.
    /// </summary>
    public static class ExceptionText
    {
        /// <summary>
        /// The message and stack trace of the exception, then those of its inner exceptions.
        /// </summary>
        public static string GetErrAsText(Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("message");
            sb.AppendLine(ex.Message);
            sb.AppendLine("stack trace");
            sb.AppendLine(ex.StackTrace);
            if (ex.InnerException != null)
            {
                sb.AppendLine(GetErrAsText(ex.InnerException));
            }
            return sb.ToString();
        }
    }
}
