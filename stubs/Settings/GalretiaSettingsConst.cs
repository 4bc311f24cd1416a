// Stand-in for the constants of the native settings library, which cannot be had here.

namespace Settings
{
    public static class GalretiaSettingsConst
    {
        /// <summary>
        /// A mask of storages: storage n is bit n (1, 2, 4, ...). Every storage has two names.
        /// </summary>
        public enum SettingsFromStorage : uint
        {
            STORAGE_ALL = uint.MaxValue,
            All = STORAGE_ALL
        }
    }
}
