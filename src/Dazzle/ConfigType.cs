/*
 * Bit flags for configuration sources, combinable with bitwise OR.
 */
using System;

namespace Dazzle
{
    [Flags]
    public enum ConfigType
    {
        NONE = 0,
        EMAIL_DISCOVERY = 1 << 0,
        URL_BASED = 1 << 1,
        CONFIG_FILE = 1 << 2,
        URL_WITHOUT_CERT_VALIDATION = 1 << 3,
        AGURL = 1 << 4,
        CUSTOM_PORTAL_URL = 1 << 5,
        /// <summary>
        /// 0x3F sets bits 0 to 5, exactly the six source flags above; the message flags at bits 12
        /// and 13 lie outside it.
        /// </summary>
        ALL_CONFIGTYPE = 0x3F,
        MSG_FROM_SS_REFRESH = 1 << 12,
        MSG_FROM_SS_ACC_ADD = 1 << 13,
    }
}
