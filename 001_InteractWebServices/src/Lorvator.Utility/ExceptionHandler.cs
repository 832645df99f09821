using System;
using System.Diagnostics;

namespace Lorvator.Utility
{
    public static class ExceptionHandler
    {
        /// <summary>
        /// Writes the exception to the trace log; the caller carries on.
        /// </summary>
        public static void HandleException(Exception ex)
        {
            Trace.WriteLine(ex.ToString());
        }
    }
}
