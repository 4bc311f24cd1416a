/*
 * Three outcomes of an install: installed, updated or failed.
 */
namespace UpdaterServiceUtility.Models;

public enum InstallStatus
{
    Installed = 0,
    Updated = 1,
    Failed = 2
}
