/*
 * Two window message data kinds, numbered from 1, so 0 names no kind.
 */
namespace UpdaterServiceUtility.Models;

public enum WindowMessageType
{
    UPDATER_DATATYPE = 1,
    RECEIVER_ACTIVEAPPS = 2
}
