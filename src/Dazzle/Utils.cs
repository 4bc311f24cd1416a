using System;

namespace Dazzle
{
    public static class Utils
    {
        /// <summary>
        /// Replaces each %NAME% with the environment variable's value.
        /// </summary>
        public static string ExpandEnvironmentVariables(string text)
        {
            return Environment.ExpandEnvironmentVariables(text);
        }
    }
}
