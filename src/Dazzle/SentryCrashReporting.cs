using System;
using Sentry;

namespace SentryCrashReportingHelper
{
    public static class SentryCrashReporting
    {
        public enum BreadcrumbLevel
        {
            debug,
            info,
            warning,
            error,
            fatal
        }

        /// <summary>
        /// Hands the breadcrumb on to Sentry, at the Sentry level of the same name.
        /// </summary>
        public static void AddBreadCrumb(string message, string category, BreadcrumbLevel level)
        {
            var sentryLevel = (Sentry.BreadcrumbLevel)Enum.Parse(typeof(Sentry.BreadcrumbLevel), level.ToString(), true);
            SentrySdk.AddBreadcrumb(message, category, level: sentryLevel);
        }
    }
}
