/*
 * Message kinds numbered 0 to 5, from errors to starting the app protection service.
 */
namespace UpdaterServiceUtility.Models;

public enum MessageType
{
    Error = 0,
    InstallUpdate = 1,
    InstallationTriggerStatus = 2,
    Disconnect = 3,
    CheckForUpdates = 4,
    StartAppProtectionSvc = 5,
}
