/*
 * Declares a settings contract keyed by category, path and name: reads return an int status paired
 * with the value, writes return only a status, plus sub-path listing, feature flags and
 * certificate checks.
 */
namespace Settings
{
    public interface IGalretiaSettingsStub
    {
        /// <summary>
        /// The path defaults to an empty string, and the bool result is the only outcome reported.
        /// </summary>
        bool Init(string path = "");
        (int err, bool val) GetBoolean(uint category, string path,
                                  string name, uint settings_storages = 1);
        /// <summary>
        /// Unlike the getters, a write names one storage as its first argument.
        /// </summary>
        int SetBoolean(uint storage, uint category, string path,
                                  string name, bool value);
        int RemoveBlocks(uint storage, string url);
        (int err, int count) GetSubPathCount(uint category, string path);

        (int err, string val) GetSubPath(uint category, string path, int index);

        (int err, string val) GetString(uint category, string path,
                    string name, GalretiaSettingsConst.SettingsFromStorage settingsStorage = GalretiaSettingsConst.SettingsFromStorage.All);

        (int err, int val) GetNumeric(uint category, string path,
                                                string name, GalretiaSettingsConst.SettingsFromStorage settingsStorage = GalretiaSettingsConst.SettingsFromStorage.All);
        int ResetStorage(uint storage);

        (int err, string val) GetPathMapping(uint storage, uint category);
        (int err, bool val) GetFeatureFlag(string name);
        (int err, bool val) GetFeatureFlagWithoutLD(string name);
        int VerifyCertificateChain(string publicKeyPem);
        /// <summary>
        /// Takes a signature and its data, whereas the first version takes a PEM public key.
        /// </summary>
        int VerifyCertificateChainV2(string signature, string data);
    }
}
