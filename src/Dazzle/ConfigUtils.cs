using System.Text.Encodings.Web;
using System.Text.Json;
using System.Collections.Concurrent;
using Dazzle;
using Dazzle.Logger;
using CWAConfigManager;
using CtxGacs.CLI;

#nullable disable

namespace Dazzle
{
    /// <summary>
    /// Order in which the two registry hives are read; HKCU_ONLY never reads HKLM.
    /// </summary>
    public enum RegOrder
    {
        HKLM_THEN_HKCU,
        HKCU_THEN_HKLM,
        HKCU_ONLY
    };

    public enum RegPriority
    {
        LocalWins,
        GlobalWins,
        LocalOnly,
        GlobalOnly
    }

    public enum PwaSupportCapability
    {
        Enabled,
        DisabledInReg,
        DisabledBySelfService
    }

    public enum PreferredEdgeRunTime
    {
        Default,
        Beta,
        Dev,
        Canary
    }

    public enum UpdaterChannel
    {
        Disable,
        Release,
        Beta,
        Dev,
        Canary
    }

    public enum CallHomeRequestType
    {
        LeaseCallHome,
        SignKey
    }

    public enum UserPreferenceForReconnectionOptions
    {
        /// <summary>
        /// As the first member it has value zero, so an uninitialized field reads as NotConfigured.
        /// </summary>
        NotConfigured, // default state
        Reconnect,
        DoNotReconnect
    }

}
