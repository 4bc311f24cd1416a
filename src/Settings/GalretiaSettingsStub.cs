/*
 * Each method forwards to a static GalretiaSettings call and returns its int status, packing any
 * ref or out result into a tuple. The ref locals start at false, 0 or an empty string, so a
 * tuple's second item keeps that starting value if the static call does not write to it.
 */
using System;

namespace Settings {
	
	/// <summary>
	/// Instance wrapper over the static GalretiaSettings calls, so callers can use
	/// IGalretiaSettingsStub; each getter returns the status code first and the value read second.
	/// </summary>
	public class GalretiaSettingsStub : IGalretiaSettingsStub {
		
		/// <summary>
		/// Unlike the other methods, this goes through the object returned by GetSettings(),
		/// passing the given path and a fixed 1u.
		/// </summary>
		public bool Init(string path = "") {
			return GalretiaSettings.GetSettings().Init(path, 1u);
		}

		/// <summary>
		/// The storage selector defaults to 1u here, whereas GetNumeric and GetString default to
		/// STORAGE_ALL.
		/// </summary>
		public (int, bool) GetBoolean(UInt32 category, string path, string name, UInt32 settings_storages = 1u) {
			var result = false;
			// Tuple items are evaluated left to right, so GetBoolean runs and fills result before
			// result is read into the second item.
			return (GalretiaSettings.GetBoolean(category, path, name, ref result, settings_storages), result);
		}

		public int SetBoolean(UInt32 storage, UInt32 category, string path, string name, bool value) {
			return GalretiaSettings.SetBoolean(storage, category , path, name, value);
		}

		public (int, int) GetNumeric(UInt32 category, string path, string name, GalretiaSettingsConst.SettingsFromStorage settingsStorage = GalretiaSettingsConst.SettingsFromStorage.STORAGE_ALL) {
			var result = 0;
			return (GalretiaSettings.GetNumeric(category, path, name, ref result, settingsStorage), result);
		}

		public int RemoveBlocks(UInt32 storage, string url) {
			return GalretiaSettings.RemoveBlocks(storage, url);
		}

		public (int, int) GetSubPathCount(UInt32 category, string path) {
			int count = 0;
			return (GalretiaSettings.GetSubPathCount(category, path, ref count), count);
		}

		public (int, string) GetSubPath(uint category, string path, int index) {
			string subPath;
			// An out argument must be assigned by the callee, so subPath needs no starting value,
			// unlike the ref locals elsewhere.
			var retVal = GalretiaSettings.GetSubPath(category, path, index, out subPath);
			return (retVal, subPath);
		}

		public (int, string) GetString(uint category, string path, string name, GalretiaSettingsConst.SettingsFromStorage settingsStorage = GalretiaSettingsConst.SettingsFromStorage.STORAGE_ALL) {
			string value = "";
			return (GalretiaSettings.GetString(category, path, name, ref value, settingsStorage), value);
		}

		public int ResetStorage(uint storage) {
			return GalretiaSettings.ResetStorage(storage);
		}

		public (int, string) GetPathMapping(uint storage, uint category) {
			string path;
			var retVal = GalretiaSettings.GetPathMapping(storage, category, out path);
			return (retVal, path);
		}

		public (int, bool) GetFeatureFlag(string name) {
			bool value = false;
			var retVal = GalretiaSettings.GetFeatureFlag(name, ref value);
			return (retVal, value);
		}

		/// <summary>
		/// This differs from GetFeatureFlag only in which static method it calls.
		/// </summary>
		public (int, bool) GetFeatureFlagWithoutLD(string name) {
			bool value = false;
			var retVal = GalretiaSettings.GetFeatureFlagWithoutLD(name, ref value);
			return (retVal, value);
		}

		public int VerifyCertificateChain(string publicKeyPem) {
			return GalretiaSettings.VerifyCertChain(publicKeyPem);
		}

		/// <summary>
		/// This takes a signature and data rather than a PEM key, and returns the static call's int
		/// unchanged.
		/// </summary>
		public int VerifyCertificateChainV2(string signature, string data) {
			return GalretiaSettings.VerifyCertChainV2(signature, data);
		}
	}
}
