// Stand-in for the native settings library, which cannot be had here: a store of values keyed by
// storage, category number, path and name, loaded from a JSON file (its format is in the README).
// Every call returns a status: 0 for success, non-zero otherwise.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Settings
{
    public class GalretiaSettings
    {
        private const int Success = 0;
        private const int NotFound = 1;
        private const int VerifyFailed = 2;

        private static readonly GalretiaSettings Shared = new GalretiaSettings();
        private static StoreFile Store = new StoreFile();

        /// <summary>The file's layout: storage, then category, then path, then name.</summary>
        private class StoreFile
        {
            public Dictionary<uint, Dictionary<uint, Dictionary<string, Dictionary<string, JToken>>>> Storages = new Dictionary<uint, Dictionary<uint, Dictionary<string, Dictionary<string, JToken>>>>();
            public Dictionary<uint, Dictionary<uint, string>> PathMappings = new Dictionary<uint, Dictionary<uint, string>>();
            public Dictionary<string, bool> LaunchDarklyFlags = new Dictionary<string, bool>();
            public Dictionary<string, bool> LocalFlags = new Dictionary<string, bool>();
            public List<string> TrustedCertificates = new List<string>();
        }

        public static GalretiaSettings GetSettings()
        {
            return Shared;
        }

        public bool Init(string path, uint flags)
        {
            Store = new StoreFile();
            if (string.IsNullOrEmpty(path))
            {
                return true;
            }
            try
            {
                Store = JsonConvert.DeserializeObject<StoreFile>(File.ReadAllText(path)) ?? new StoreFile();
                return true;
            }
            catch (Exception e) when (e is IOException || e is JsonException || e is UnauthorizedAccessException)
            {
                return false;
            }
        }

        private static int Read<T>(uint category, string path, string name, uint storages, JTokenType type, ref T value)
        {
            foreach (var storage in Store.Storages.Where(s => (s.Key & storages) != 0).OrderBy(s => s.Key))
            {
                if (storage.Value.TryGetValue(category, out var paths) && paths.TryGetValue(path, out var names)
                    && names.TryGetValue(name, out var token) && token.Type == type)
                {
                    value = token.ToObject<T>();
                    return Success;
                }
            }
            return NotFound;
        }

        public static int GetBoolean(uint category, string path, string name, ref bool value, uint storages)
        {
            return Read(category, path, name, storages, JTokenType.Boolean, ref value);
        }

        public static int GetNumeric(uint category, string path, string name, ref int value, GalretiaSettingsConst.SettingsFromStorage storages)
        {
            return Read(category, path, name, (uint)storages, JTokenType.Integer, ref value);
        }

        public static int GetString(uint category, string path, string name, ref string value, GalretiaSettingsConst.SettingsFromStorage storages)
        {
            return Read(category, path, name, (uint)storages, JTokenType.String, ref value);
        }

        public static int SetBoolean(uint storage, uint category, string path, string name, bool value)
        {
            var categories = GetOrAdd(Store.Storages, storage);
            var paths = GetOrAdd(categories, category);
            GetOrAdd(paths, path)[name] = new JValue(value);
            return Success;
        }

        private static TValue GetOrAdd<TKey, TValue>(Dictionary<TKey, TValue> dictionary, TKey key) where TValue : new()
        {
            if (!dictionary.TryGetValue(key, out TValue value))
            {
                dictionary[key] = value = new TValue();
            }
            return value;
        }

        /// <summary>The distinct next segments below a path within a category, in ordinal order.</summary>
        private static List<string> SubPaths(uint category, string path)
        {
            string prefix = string.IsNullOrEmpty(path) ? "" : path.TrimEnd('\\') + "\\";
            return Store.Storages.Values
                .Where(categories => categories.ContainsKey(category))
                .SelectMany(categories => categories[category].Keys)
                .Where(p => p.StartsWith(prefix, StringComparison.Ordinal) && p.Length > prefix.Length)
                .Select(p => p.Substring(prefix.Length).Split('\\')[0])
                .Distinct()
                .OrderBy(segment => segment, StringComparer.Ordinal)
                .ToList();
        }

        public static int GetSubPathCount(uint category, string path, ref int count)
        {
            count = SubPaths(category, path).Count;
            return Success;
        }

        public static int GetSubPath(uint category, string path, int index, out string subPath)
        {
            var subPaths = SubPaths(category, path);
            bool inRange = index >= 0 && index < subPaths.Count;
            subPath = inRange ? subPaths[index] : null;
            return inRange ? Success : NotFound;
        }

        public static int RemoveBlocks(uint storage, string url)
        {
            if (Store.Storages.TryGetValue(storage, out var categories))
            {
                foreach (var paths in categories.Values)
                {
                    foreach (string path in paths.Keys.Where(p => p.StartsWith(url, StringComparison.Ordinal)).ToList())
                    {
                        paths.Remove(path);
                    }
                }
            }
            return Success;
        }

        public static int ResetStorage(uint storage)
        {
            Store.Storages.Remove(storage);
            return Success;
        }

        public static int GetPathMapping(uint storage, uint category, out string path)
        {
            path = null;
            return Store.PathMappings.TryGetValue(storage, out var categories) && categories.TryGetValue(category, out path) ? Success : NotFound;
        }

        public static int GetFeatureFlag(string name, ref bool value)
        {
            return Store.LaunchDarklyFlags.TryGetValue(name, out bool flag) || Store.LocalFlags.TryGetValue(name, out flag)
                ? SetFlag(flag, ref value) : NotFound;
        }

        public static int GetFeatureFlagWithoutLD(string name, ref bool value)
        {
            return Store.LocalFlags.TryGetValue(name, out bool flag) ? SetFlag(flag, ref value) : NotFound;
        }

        private static int SetFlag(bool flag, ref bool value)
        {
            value = flag;
            return Success;
        }

        private static IEnumerable<X509Certificate2> TrustedCertificates()
        {
            return Store.TrustedCertificates.SelectMany(ReadPem);
        }

        private static List<X509Certificate2> ReadPem(string pem)
        {
            return Regex.Matches(pem, "-----BEGIN CERTIFICATE-----(.*?)-----END CERTIFICATE-----", RegexOptions.Singleline)
                .Cast<Match>()
                .Select(m => new X509Certificate2(Convert.FromBase64String(m.Groups[1].Value)))
                .ToList();
        }

        /// <summary>
        /// 0 when the PEM's certificates are in date and the first chains, through the others, to
        /// a trusted certificate.
        /// </summary>
        public static int VerifyCertChain(string pem)
        {
            try
            {
                var certificates = ReadPem(pem);
                var trusted = TrustedCertificates().ToList();
                if (certificates.Count == 0 || certificates.Any(c => DateTime.Now < c.NotBefore || DateTime.Now > c.NotAfter))
                {
                    return VerifyFailed;
                }
                using (var chain = new X509Chain())
                {
                    chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                    chain.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
                    chain.ChainPolicy.ExtraStore.AddRange(certificates.Concat(trusted).ToArray());
                    bool built = chain.Build(certificates[0]);
                    bool toTrusted = chain.ChainElements.Cast<X509ChainElement>()
                        .Any(e => trusted.Any(t => t.Thumbprint == e.Certificate.Thumbprint));
                    return built && toTrusted ? Success : VerifyFailed;
                }
            }
            catch (Exception e) when (e is FormatException || e is CryptographicException)
            {
                return VerifyFailed;
            }
        }

        /// <summary>0 when a trusted certificate's RSA key verifies the base64 SHA-256 signature of the UTF-8 data.</summary>
        public static int VerifyCertChainV2(string signature, string data)
        {
            try
            {
                byte[] signed = Convert.FromBase64String(signature);
                byte[] bytes = Encoding.UTF8.GetBytes(data);
                return TrustedCertificates().Any(c => c.GetRSAPublicKey()?.VerifyData(bytes, signed, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1) == true)
                    ? Success : VerifyFailed;
            }
            catch (Exception e) when (e is FormatException || e is CryptographicException)
            {
                return VerifyFailed;
            }
        }
    }
}
