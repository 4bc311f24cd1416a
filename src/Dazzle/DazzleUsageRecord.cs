/*
 * Decides whether the current install is being run for the first time by comparing an
 * installer-written DateInstalled value with a FirstRunInstalledDate marker kept under the current
 * user's key. Setting IsFirstRun false copies the install value, or the current time, into the
 * marker, and setting it true blanks the marker, so a new DateInstalled from an upgrade makes
 * IsFirstRun true again.
 */
using Dazzle.BaseClassLibrary.Registry;
using Dazzle.Logger;
using System;

namespace Dazzle
{
    public class DazzleUsageRecord
    {
        private readonly IRegistry Registry;
        public DazzleUsageRecord(IRegistry registry)
        {
            Registry = registry;
        }

        /// <summary>
        /// Gets or sets a value indicating whether current Dazzle version executed is the first run on this device
        /// </summary>
        public bool IsFirstRun
        {
            get { // Check if Dazzle was upgraded to a newer version or not - Upgraded: reset FirstRun by setting it as True
                // Example: DateInstalled "A" with marker "A" gives false, and a later install
                // writing "B" gives true. With no DateInstalled, only a null or empty marker gives
                // true.
                return !string.IsNullOrEmpty(DateInstalledInReg) ? DateInstalledInReg != FirstRunInstalledDate : string.IsNullOrEmpty(FirstRunInstalledDate);
            }
            set
            {
                if (!value)
                {
                    // Storing the install value makes the getter's equality test match; the
                    // timestamp fallback only has to be non-empty, because without an install
                    // value the getter checks emptiness alone.
                    FirstRunInstalledDate = !string.IsNullOrEmpty(DateInstalledInReg) ? DateInstalledInReg : DateTime.Now.ToString();
                    return;
                }
                // An empty marker never equals a non-empty install value and passes the emptiness
                // test, so the getter returns true in both branches.
                FirstRunInstalledDate = "";
            }
        }

        // Set by the installer for different Dazzle releases
        // Used just to check if Dazzle was upgraded to a newer version or not
        private string DateInstalledInReg
        {
            get
            {
                string dateInstalledInReg = null;
                try
                {
                    using (IRegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Obrotro\Dazzle"))
                    {
                        if (key != null)
                        {
                            dateInstalledInReg = (string)key.GetValue("DateInstalled", null);
                        }
                    }

                    // The machine-wide key wins; the current-user key is read only when it yields
                    // nothing.
                    if (string.IsNullOrEmpty(dateInstalledInReg))
                    {
                        using (IRegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Obrotro\Dazzle"))
                        {
                            if (key != null)
                            {
                                dateInstalledInReg = (string)key.GetValue("DateInstalled", null);
                            }
                        }
                    }
                }
                catch (Exception e) {
                    // Any read failure, including a non-string value failing the cast, is traced
                    // and yields null, which the getter treats as no install value.
                    Tracer.Misc.Trace($"Error while reading DateInstalled regKey: {e.Message}");
                }

                return dateInstalledInReg;
            }
        }

        private string FirstRunInstalledDate
        {
            get
            {
                using (IRegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Obrotro\Dazzle"))
                {
                    if (key != null)
                    {
                        return (string)key.GetValue("FirstRunInstalledDate", null);
                    }
                }
                return null;
            }
            set
            {
                try
                {
                    using (IRegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Obrotro\Dazzle"))
                    {
                        if (key != null)
                        {
                            key.SetValue("FirstRunInstalledDate", value);
                        }
                    }
                }
                catch (Exception e)
                {
                    SentryCrashReportingHelper.SentryCrashReporting.AddBreadCrumb("Error occurred when trying to CreateSubKey - Software\\Obrotro\\Dazzle, Message - " + e.Message, "SelfService", SentryCrashReportingHelper.SentryCrashReporting.BreadcrumbLevel.error);
                    // Write failures are rethrown after the breadcrumb, so setting IsFirstRun can
                    // throw while reading the install value cannot.
                    throw;
                }
            }
        }
    }
}
