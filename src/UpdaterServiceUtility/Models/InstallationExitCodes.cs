/*
 * Install exit codes; 3010 and 1618 follow Windows Installer's numbering.
 */
namespace UpdaterServiceUtility.Models;

public enum InstallationExitCodes
{
    Success = 0,
    RebootRequired = 3010,
    InstallAlreadyRunning = 1618,
    Failure = int.MaxValue
}
