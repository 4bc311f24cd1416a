/*
 * Holds static switches and string helpers that change resource handling only when DemoFarm is
 * true; with it false, every helper returns false or its input unchanged. Callers pass resource
 * ids, names or folder paths and get back a skip, recommend or request decision, or a shortened
 * display string. The flags are shared mutable statics, so DemoFarm must be set before the helpers
 * give demo results.
 */
using System;
using System.Collections.Generic;

namespace Dazzle.DB
{
    public static class Demo
    {
        public static bool DemoTweaks = false;
        public static bool Demo_NoPoll = false;
        public static bool DemoFarm = false;
        public static bool DemoRecommended = false;

        /// <summary>
        /// A null id yields false rather than throwing.
        /// </summary>
        public static bool SkipResource(string rid)
        {
            if (!DemoFarm)
                return false;
            if (rid != null)
            if (rid.IndexOf("Change Default Printer") != -1)
                return true;

            return false;
        }

        /// <summary>
        /// Compared exactly against the part of an id from its first "@@" onward.
        /// </summary>
        private static readonly IList<string> recommended = new string[] { "@@DelawareShowcase:Coaching Conversations System",
            "@@DelawareShowcase:Microsoft Excel 2007", 
            "@@DelawareShowcase:Microsoft Outlook 2007", 
            "@@DelawareShowcase:Microsoft Visio - Hosted", 
            "@@DelawareShowcase:Microsoft Word 2007", 
            "@@DelawareShowcase:SAP Enterprise Portal - Hosted",
            "@@DelawareShowcase:Vantive and GTL Pwd Reset - Hosted",
            "@@DelawareShowcase:Vantive CRM - Hosted",
            "@@DelawareShowcase:Write-up Service Request - Hosted"};

        public static bool IsRecommended(string rid)
        {
            if (!DemoFarm)
                return false;

            // Example: "x@@A:B" is cut to "@@A:B" before lookup. An id without "@@" is never
            // recommended, and a null id throws here once DemoFarm is true.
            int place = rid.IndexOf("@@");
            if (place == -1)
                return false;
            rid = rid.Substring(place);
            return recommended.Contains(rid);
        }

        public static string Demo_ShortName(string name)
        {
            if (!DemoFarm)
                return name;
            if (name == null)
                return null;

            // Removes the suffix wherever it occurs, so "Word - Hosted" becomes "Word".
            name = name.Replace(" - Hosted", "");
            name = name.Replace(" - Streamed", "");

            return name;
        }

        public static string Demo_ShortFolder(string folder)
        {
            if (!DemoFarm)
                return folder;
            if (folder == null)
                return null;
            // Example: "Hosted Apps\Office\Tools" becomes "\Office\Tools", is trimmed to
            // "Office\Tools", then cut at the first backslash to "Office".
            folder = folder.Replace("Hosted Apps", "");
            folder = folder.Replace("Streamed Apps", "");
            folder = folder.Trim(new char[] { ' ', '\\' });
            int place = folder.IndexOf('\\');
            if (place != -1)
                folder = folder.Substring(0, place);
            return folder.Trim(new char[] { ' ', '\\' });
        }

        public static bool RequestRequired(string rid)
        {
            if (!DemoFarm)
                return false;

            // Case-sensitive substring test; a null id throws when DemoFarm is true.
            return rid.Contains("Financial Reporting");
        }
    }
}
