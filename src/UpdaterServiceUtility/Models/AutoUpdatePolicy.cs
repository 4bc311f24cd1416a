/*
 * Enums recording which source owns the auto-update policy and whether that policy enables updates
 * automatically, manually, or not at all.
 */
namespace UpdaterServiceUtility.Models;

public enum AUTOUPADTE_POLICY_OWNER
{
    GPO = 0,
    SHARED_CONFIG = 1, // AKA The config file
    COMMAND_LINE = 2,
    USER = 3,
    STOREFRONT = 4,
    DEFAULT = 5,
}

public enum AUTOUPDATE_STATE
{
    AUTO_ENABLED = 0,
    MANUAL_ENABLED = 1,
    DISABLED = 2,
    NOT_CONFIGURED = 3
}
