/*
 * Actions a button can carry, from opening the workspace to signing out.
 */
namespace UpdaterServiceUtility.Models;

public enum ButtonAction
{
    OpenWorkspace = 0,
    Reboot = 1,
    Ok = 2,
    KnowMore = 3,
    StaySignedIn = 4,
    SignOut = 5
}
