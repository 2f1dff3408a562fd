/*
 * Adds ILogger extensions that find the calling method and push its name, and optionally a context
 * string, onto Serilog's LogContext, so later events carry them as properties. Both overloads
 * return the logger they receive, even when the lookup fails.
 */
using Microsoft.Extensions.Logging;
using Serilog.Context;
using System;
using System.Diagnostics;

namespace ZALVATIA.Logging.Shared.Serilog.Seq
{
    public static class LoggerExtensions
    {
        /// <summary>
        /// Pushes the calling method's name as the "Method" property and returns the same logger,
        /// so a call can be chained, as in logger.ZALVATIALog().LogInformation(...).
        /// </summary>
        public static ILogger ZALVATIALog(this ILogger logger)
        {           
            var trace = new StackTrace();
            try
            {
                // Frame 0 is this extension method, so frame 1 is its caller.
                var method = trace.GetFrame(1).GetMethod();
                var methodName = method.Name;
                // Async and iterator methods run inside MoveNext of a nested type named like
                // <LoadAsync>d__4. There '>' sits at index 10, so Substring(1, 9) gives LoadAsync.
                if (methodName.Equals("MoveNext"))
                {
                    methodName = method.DeclaringType.Name;
                    methodName = methodName.Substring(1, methodName.IndexOf('>') - 1);
                }
                LogContext.PushProperty("Method", methodName);
                
            }
            catch (Exception ex)
            {
                // Failures, such as a type name without '>', are logged through the same logger
                // and swallowed, and no property is pushed.
                logger.LogError(ex, ex.Message);
            }
            return logger;
        }

        public static ILogger ZALVATIALog(this ILogger logger, string MethodsContext)
        {            
            var trace = new StackTrace();
            try
            {
                var method = trace.GetFrame(1).GetMethod();                
                var methodName = method.Name;
                if (methodName.Equals("MoveNext"))
                {
                    methodName = method.DeclaringType.Name;
                    methodName = methodName.Substring(1, methodName.IndexOf('>') - 1);
                }
                LogContext.PushProperty("Method", methodName);
                // This is reached only after Method is pushed, so a failed lookup drops both
                // properties.
                LogContext.PushProperty("MethodsContext", MethodsContext);
            }
            catch (Exception ex)
            {
                logger.LogError(ex, ex.Message);
            }
            return logger;
        }              

    }
}
