using System;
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
