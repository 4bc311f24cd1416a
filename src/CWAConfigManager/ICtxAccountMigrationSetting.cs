/*
 * Declares lookups of account-migration properties, either by service record id or by FTU URL, and
 * of a valid-to date, each through a GACS client handle.
 */
using CtxGacs.CLI;

namespace CWAConfigManager
{
    public interface ICtxAccountMigrationSetting
    {
        string GetSFMigrationProperty(string serviceRecordId, string propertyName, IGacsClientHandleCLI handle);
        string GetSFMigrationPropertyFromAppConfig(string ftuUrl, string propertyName, IGacsClientHandleCLI handle);
        bool GetSFValidToDate(string serviceRecordId, out System.DateTime date, IGacsClientHandleCLI handle);
        string GetWSMigrationURL(string serviceRecordId, CtxGacs.CLI.IGacsClientHandleCLI handle);
    }
}
