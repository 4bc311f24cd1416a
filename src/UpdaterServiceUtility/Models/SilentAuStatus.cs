/*
 * Stages of a silent auto-update: check, download, then install.
 */
namespace UpdaterServiceUtility.Models;

public enum SilentAuStatus
{
    CheckForUpdates = 0,
    DownloadInProgress = 1,
    InstallNow = 2,
}
