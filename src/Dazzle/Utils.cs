using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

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

        /// <summary>
        /// Splits a command line at white space; a double-quoted part stays whole, without its quotes.
        /// </summary>
        public static List<string> Tokenize(string commandLine)
        {
            return Regex.Matches(commandLine, "\"([^\"]*)\"|[^\\s\"]+")
                .Cast<Match>()
                .Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value)
                .ToList();
        }

        /// <summary>
        /// Creates an element of that name in the parent's document, appends it and returns it.
        /// </summary>
        public static XmlElement AppendChild(XmlElement parent, string name)
        {
            XmlElement child = parent.OwnerDocument.CreateElement(name);
            parent.AppendChild(child);
            return child;
        }
    }
}
