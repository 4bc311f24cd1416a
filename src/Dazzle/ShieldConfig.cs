/*
 * Reads settings from a JSON policy file whose path comes from a ShieldPolicyFile registry value,
 * falling back to Shield_policy.json in the process's current directory. GetConfigValue checks the
 * file exists, re-reads and parses it on every call, and looks the name up case-insensitively,
 * returning default(T) when the file, the parse or the key is missing.
 */
using Dazzle.Logger;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;

namespace Dazzle
{
    public static class ShieldConfig
    {

        public static string GetPolicyFile()
        {
            string policyFile = "";
            string defaultPolicyFile = "Shield_policy.json";
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Obrotro\Dazzle"))
            {
                // The current-user key is tried only when the machine key is absent; a machine key
                // with an empty or missing value still falls through to the default file, not to
                // the user key.
                if (key != null)
                {
                    policyFile = key.GetValue("ShieldPolicyFile", "").ToString();
                    key.Close();
                }
                else
                {
                    using (RegistryKey userkey = Registry.CurrentUser.OpenSubKey(@"Software\Obrotro\Dazzle"))
                    {
                        if (userkey != null)
                        {
                            policyFile = userkey.GetValue("ShieldPolicyFile", "").ToString();
                            userkey.Close();
                        }
                    }
                }
            }

            if (string.IsNullOrEmpty(policyFile))
            {
                // This is the working directory, not the executable's folder, so the result
                // depends on where the process was started.
                policyFile = Path.Combine(Directory.GetCurrentDirectory(), defaultPolicyFile);
            }

            return policyFile;
        }

        public static bool IsPolicyFilePresent()
        {
            if (File.Exists(GetPolicyFile()))
            {
                return true;
            }
            return false;
        }


        public static JObject ParseJsonFile(string filePath)
        {
            string json = "";

            JObject jObject = null;

            using (StreamReader r = new StreamReader(filePath))
            {
                json = r.ReadToEnd();
            }

            // Only parsing is guarded; a missing or unreadable file makes the StreamReader above
            // throw to the caller.
            try
            {
                jObject = JObject.Parse(json);
            }
            catch (JsonReaderException Jex)
            {
                Tracer.ConnectionLeasing.Trace("Json Read Exception {0}", Jex);
            }
            catch(Exception Ex)
            {
                Tracer.ConnectionLeasing.Trace("Generic Exception {0}", Ex);
            }
            return jObject;
        }

        public static T GetConfigValue<T>(string ConfigParam)
        {
            if (IsPolicyFilePresent())
            {
                JObject jObject = ParseJsonFile(GetPolicyFile());
                // A null here means the parse failed and was already traced, so the caller just
                // gets default(T).
                if (jObject != null)
                {
                    JToken value;
                    jObject.TryGetValue(ConfigParam, StringComparison.OrdinalIgnoreCase, out value);
                    if (value != null)
                    {
                       // Conversion failures from ToObject are not caught here and propagate to
                       // the caller.
                       return value.ToObject<T>();
                    }
                }
                return default(T);
            }
            return default(T);
        }
    }
}
