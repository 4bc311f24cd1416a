/*
 * Finds an installed client executable or library and chooses how to launch sessions with it. The
 * static constructor fills IcaData with an ordered list of candidates, each with a component id,
 * file name, launch method and optional minimum version. DiscoverICALaunchMethod then tries four
 * lookup strategies in turn: Windows Installer component lookup, a registered COM server folder,
 * the Program Files folder, and the folder of a file-type handler command. It walks the whole
 * candidate list for one strategy before moving to the next. FindComponentPath runs only the
 * lookups whose arguments are non-null, and version checks go through FileVersionOK and
 * VersionGreaterThanOrEqual.
 */
using Dazzle.Logger;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Dazzle
{
    /// <summary>
    /// Obrotro client interop
    /// </summary>
    static class ObrotroClientInterop
    {
        /// <summary>
        /// Discover Obrotro ICA launch method
        /// </summary>
        /// <param name="_ObrotroICAPath">Obrotro executable path</param>
        /// <param name="_icaLaunchMethod">Launch method</param>
        internal static void DiscoverICALaunchMethod(out string _ObrotroICAPath, out ICALaunchMethod _icaLaunchMethod)
        {
            // Reused by all four passes; each pass overwrites it before testing it.
            string obrotroFullPath;

            // Try MSI in priority
            foreach (var component in IcaData)
            {
                // Candidates whose launch method is named in the configuration are skipped in
                // every pass, so disabling a method can never be bypassed by a later strategy.
                if (IcaLaunchMethodIsDisabled(component)) continue;

                // Try MSI first
                obrotroFullPath = FindComponentPath(component.ComponentId, component.FileName, null, null, null, component.UseFtaProg, component.MinVersion);

                // If we find a solution, we stop here
                if (null != obrotroFullPath)
                {
                    // The first hit ends the search. Because the outer order is strategy first and
                    // candidate second, a later-listed candidate found through MSI wins over an
                    // earlier one found only through COM.
                    _ObrotroICAPath = obrotroFullPath;
                    _icaLaunchMethod = component.IcaLaunchMethod;
                    Tracer.Launch.Trace("Select ICALaunch method (msi) as {0} at {1}", _ObrotroICAPath, _icaLaunchMethod);
                    return;
                }
            }

            // Then COM
            foreach (var component in IcaData)
            {
                if (IcaLaunchMethodIsDisabled(component)) continue;

                // Only the COM lookup runs here, since componentCode is null; the MSI step is not
                // repeated.
                obrotroFullPath = FindComponentPath(null, component.FileName, icaClsid, null, null, component.UseFtaProg, component.MinVersion);
                if (null != obrotroFullPath)
                {
                    _ObrotroICAPath = obrotroFullPath;
                    _icaLaunchMethod = component.IcaLaunchMethod;
                    Tracer.Launch.Trace("Select ICALaunch method (clsid) as {0} at {1}", _ObrotroICAPath, _icaLaunchMethod);
                    return;
                }
            }

            // Then standard installation path
            foreach (var component in IcaData)
            {
                if (IcaLaunchMethodIsDisabled(component)) continue;

                // standardICAPath is appended to the Program Files folder inside
                // FindComponentPath.
                obrotroFullPath = FindComponentPath(null, component.FileName, null, standardICAPath, null, component.UseFtaProg, component.MinVersion);
                if (null != obrotroFullPath)
                {
                    _ObrotroICAPath = obrotroFullPath;
                    _icaLaunchMethod = component.IcaLaunchMethod;
                    Tracer.Launch.Trace("Select ICALaunch method (std) as {0} at {1}", _ObrotroICAPath, _icaLaunchMethod);
                    return;
                }
            }

            // At the end, FTA
            foreach (var component in IcaData)
            {
                if (IcaLaunchMethodIsDisabled(component)) continue;

                // The file-type handler lookup is the last resort; UseFtaProg lets it accept the
                // handler's own executable when FileName is not beside it.
                obrotroFullPath = FindComponentPath(null, component.FileName, null, null, icaFtaKey, component.UseFtaProg, component.MinVersion);
                if (null != obrotroFullPath)
                {
                    _ObrotroICAPath = obrotroFullPath;
                    _icaLaunchMethod = component.IcaLaunchMethod;
                    Tracer.Launch.Trace("Select ICALaunch method (fta) as {0} at {1}", _ObrotroICAPath, _icaLaunchMethod);
                    return;
                }
            }

            // Both outputs are still assigned when nothing is found, so callers must check for
            // None or a null path.
            _ObrotroICAPath = null;
            _icaLaunchMethod = ICALaunchMethod.None;
            return;
        }

        /// <summary>
        /// Component is disabled
        /// </summary>
        /// <param name="component">Component data</param>
        /// <returns></returns>
        private static bool IcaLaunchMethodIsDisabled(IcaComponentData component)
        {
            // Matching is done on the enum member name as a string, for example "Wfica", so
            // configuration entries must use those exact names. A null list disables nothing.
            if (null != Config.DisabledICAMethods && Config.DisabledICAMethods.Contains(Enum.GetName(typeof(ICALaunchMethod), component.IcaLaunchMethod)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ica component data
        /// </summary>
        private class IcaComponentData
        {
            /// <summary>
            /// Component Id
            /// </summary>
            public string ComponentId { get; private set; }

            /// <summary>
            /// File name
            /// </summary>
            public string FileName { get; private set; }

            /// <summary>
            /// Use FTA prog
            /// </summary>
            public bool UseFtaProg { get; private set; }

            /// <summary>
            /// Launch method
            /// </summary>
            public ICALaunchMethod IcaLaunchMethod { get; private set; }

            /// <summary>
            /// Minimum version
            /// </summary>
            public string MinVersion { get; private set; }

            /// <summary>
            /// Ctor
            /// </summary>
            /// <param name="ComponentId">Component Id</param>
            /// <param name="FileName">File name</param>
            /// <param name="UseFtaProg">Use FTA prog</param>
            /// <param name="IcaLaunchMethod">IcaLaunchmethod</param>
            /// <param name="MinVersion">Minimum version</param>
            public IcaComponentData(string ComponentId, string FileName, bool UseFtaProg, ICALaunchMethod IcaLaunchMethod, string MinVersion)
            {
                // Properties have private setters, so a candidate cannot change after
                // construction.
                this.ComponentId = ComponentId;
                this.FileName = FileName;
                this.UseFtaProg = UseFtaProg;
                this.IcaLaunchMethod = IcaLaunchMethod;
                this.MinVersion = MinVersion;
            }
        }

        //http://msdn.microsoft.com/en-us/library/aa370912.aspx)
        private const int MaxGuidLength = 38;
        /// <summary>
        /// Initial capacity of the path buffer, also passed in and out as pathLen to
        /// MsiGetComponentPath.
        /// </summary>
        private const int MaxPathLength = 1024;
        /// <summary>
        /// The MsiGetComponentPath result meaning the component is installed locally; any other
        /// state is treated as not found.
        /// </summary>
        private const int INSTALLSTATE_LOCAL = 3;
        /// <summary>
        /// The order of entries here is the priority order within each lookup pass.
        /// </summary>
        static List<IcaComponentData> IcaData = new List<IcaComponentData>();
        /// <summary>
        /// Relative folder placed between the Program Files folder and the file name.
        /// </summary>
        private const string standardICAPath = "\\Obrotro\\ICA Client\\";
        // Obrotro  registered its file type handler using this string
        private const string icaFtaKey = "WinFrameICA";
        /// <summary>
        /// Its InprocServer32 registration gives the folder searched by the COM lookup.
        /// </summary>
        private const string icaClsid = "{238F6F83-B8B4-11CF-8771-00A024541EE3}";

        [DllImport("msi.dll", CharSet = CharSet.Auto)] static extern uint MsiGetComponentPath(string product, string component, StringBuilder path, ref int pathLength);
        [DllImport("msi.dll", CharSet = CharSet.Auto)] static extern uint MsiGetProductCode(string component, StringBuilder productCode);
        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        static extern int MsiGetProductInfo(string product, string property, [Out] StringBuilder valueBuf, ref int len);

        /// <summary>
        /// Finds a component path from MSI
        /// </summary>
        /// <param name="componentId"></param>
        /// <returns></returns>
        static string FindComponentPathFromMsi(string componentId, out string version)
        {
            // Set first so that every exit, including the exception path, leaves version defined.
            version = null;
            try
            {
                // One extra character beyond MaxGuidLength leaves room for the terminating null.
                var productId = new StringBuilder(MaxGuidLength + 1);
                string componentPath = null;
                // A nonzero result means no product owns the component, and the code falls through
                // to return null.
                if (MsiGetProductCode(componentId, productId) == 0)
                {
                    // pathLen is in/out: it carries the buffer capacity in and receives the actual
                    // length back.
                    int pathLen = MaxPathLength;
                    StringBuilder path = new StringBuilder(pathLen);
                    if (MsiGetComponentPath(productId.ToString(), componentId, path, ref pathLen) == INSTALLSTATE_LOCAL)
                    {
                        componentPath = path.ToString();
                        // The installer's record can outlive the file, so a missing file is
                        // treated as not found.
                        if (!File.Exists(componentPath))
                        {
                            componentPath = null;
                        }
                    }

                    // A 16-character buffer; any nonzero result, such as for a longer string,
                    // leaves version null.
                    int vlen = 16;
                    StringBuilder version_pchVersionBuf = new StringBuilder(vlen);
                    var res = MsiGetProductInfo(productId.ToString(), "VersionString", version_pchVersionBuf, ref vlen);
                    if (res == 0)
                    {
                        version = version_pchVersionBuf.ToString();
                    }

                    // The path can be null while version is set, because the version query runs
                    // whatever the install state.
                    return componentPath;
                }
            }
            catch (Exception ex)
            {
                // Failures such as msi.dll not loading are logged and turned into a null result.
                Tracer.Misc.Trace("MSI lookup excecption componentId={0} exception={1}", componentId, ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Find component path
        /// </summary>
        /// <param name="componentCode">Component data</param>
        /// <param name="filename">File name</param>
        /// <param name="clsid">clsid</param>
        /// <param name="standardPath">Standard path</param>
        /// <param name="ftakey">FTA key</param>
        /// <param name="useftaprog">Use FTA prog</param>
        /// <returns></returns>
        internal static string FindComponentPath(string componentCode, string filename, string clsid, string standardPath, string ftakey, bool useftaprog, string minVersion)
        {
            string path;

            if (null != componentCode)
            {
                string componentVersion;
                path = FindComponentPathFromMsi(componentCode, out componentVersion);

                // If MSI gave no product version but a minimum is required, the file's own version
                // resource is used instead. File.Exists(null) is false, so a null path skips this
                // step.
                if (string.IsNullOrEmpty(componentVersion) && File.Exists(path) && !string.IsNullOrEmpty(minVersion))
                {
                    componentVersion = GetVersionFromPath(path);
                }

                // With a null minVersion this always passes. For example, MSI version "11.2"
                // against "12.0" fails, so DiscoverICALaunchMethod moves on to the next candidate.
                if (null != path && VersionGreaterThanOrEqual(componentVersion, minVersion))
                {
                    Tracer.Misc.Trace("Found component {0} using MSI lookup, path={1}", filename, path);
                    return path;
                }
            }

            if (null != clsid)
            {
                // A null value name reads the key's default value; GetValue returns null if the
                // key is missing, which fails the string test.
                object o = Microsoft.Win32.Registry.GetValue("HKEY_CLASSES_ROOT\\CLSID\\" + clsid + "\\InprocServer32", null, null);
                if (o is string)
                {
                    // Convert from stringified ocx path to ica folder
                    path = Path.GetDirectoryName((string)o) + "\\" + filename;
                    // The file is expected in the same folder as the registered COM server, not to
                    // be the server itself.
                    if (File.Exists(path) && FileVersionOK(path, minVersion))
                    {
                        Tracer.Misc.Trace("Found component {0} using COM lookup, path={1}", filename, path);
                        return path;
                    }
                }
            }

            if (null != standardPath)
            {
                //use standard ICA-folder as fallback
                if (Environment.GetEnvironmentVariable("ProgramFiles(x86)") != null)
                {
                    path = Utils.ExpandEnvironmentVariables("%ProgramFiles(x86)%" + standardPath + filename);
                }
                else
                {
                    path = Utils.ExpandEnvironmentVariables("%ProgramFiles%" + standardPath + filename);
                }
                if (File.Exists(path) && FileVersionOK(path, minVersion))
                {
                    Tracer.Misc.Trace("Found component {0} in standard location, path={1}", filename, path);
                    return path;
                }
            }

            if (null != ftakey)
            {
                //Hack: try for specific ICA-client file handler

                object o = Microsoft.Win32.Registry.GetValue("HKEY_CLASSES_ROOT\\" + ftakey + "\\shell\\open\\command", null, null);
                if (o is string)
                {
                    // The first token of the open command is taken as the handler program's path.
                    var cmdLine = Utils.Tokenize((string)o);
                    path = cmdLine[0];
                    // The handler program must exist before its folder is trusted as the install
                    // folder.
                    if (File.Exists(path))
                    {
                        // Convert from stringified ocx path to ica folder
                        path = Path.GetDirectoryName(path) + "\\" + filename;
                        // Preferred case: the requested file sits beside the handler program.
                        if (File.Exists(path) && FileVersionOK(path, minVersion))
                        {
                            Tracer.Misc.Trace("Found component {0} using FTA folder, path={1}", filename, path);
                            return path;
                        }
                        // Only then is the handler program itself accepted, under the same version
                        // check.
                        if (useftaprog)
                        {
                            // Stringified ocx path with no arguments
                            path = cmdLine[0];
                            if (File.Exists(path) && FileVersionOK(path, minVersion))
                            {
                                Tracer.Misc.Trace("Found component {0} using FTA, path={1}", filename, path);
                                return path;
                            }
                        }
                    }
                }
            }

            // Reached when every requested lookup failed or no lookup argument was given.
            Tracer.Misc.Trace("Didn't find component {0}", filename);
            return null;
        }

        /// <summary>
        /// An empty minimum skips reading the file's version resource entirely.
        /// </summary>
        private static bool FileVersionOK(string path, string minVersion)
        {
            if (string.IsNullOrEmpty(minVersion))
            {
                return true;
            }
            var version = GetVersionFromPath(path);
            return VersionGreaterThanOrEqual(version, minVersion);
        }

        /// <summary>
        /// Returns the FileVersion string from the file's version resource, or null when reading it
        /// throws, for example for a missing file.
        /// </summary>
        private static string GetVersionFromPath(string path)
        {
            try
            {
                var fv = FileVersionInfo.GetVersionInfo(path);
                return fv.FileVersion;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Compares dot-separated numeric parts from left to right and stops at the first
        /// difference. "12.0.1" against "12.0": 12=12, 0=0, then the minimum runs out, so true.
        /// "12" against "12.0": the loop ends with parts still left in the minimum, so false.
        /// "11.9" against "12.0": 11&lt;12, so false.
        /// </summary>
        private static bool VersionGreaterThanOrEqual(string version, string minVersion)
        {
            try
            {
                if (string.IsNullOrEmpty(minVersion))
                {
                    return true;
                }
                if (string.IsNullOrEmpty(version))
                {
                    return false;
                }
                // Only outer whitespace is trimmed; a non-numeric part makes int.Parse throw,
                // which returns false.
                var myVersions = version.Trim().Split('.');
                var minVersions = minVersion.Trim().Split('.');
                for (int i = 0; i < myVersions.Length; i++)
                {
                    if (minVersions.Length <= i)
                    {
                        return true;
                    }

                    var current = int.Parse(myVersions[i]);
                    var min = int.Parse(minVersions[i]);

                    if (current < min)
                    {
                        return false;
                    }
                    else if (current > min)
                    {
                        return true;
                    }
                }
                // Equal shared parts with a longer minimum count as lower, as in the "12" against
                // "12.0" case.
                if (minVersions.Length > myVersions.Length)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Picks the installer component id matching the running process's architecture. Any
        /// architecture not listed falls back to the X64 id.
        /// </summary>
        private static string GetCcmSdkComponentId()
        {
            switch (System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture)
            {
                case Architecture.Arm64: return "{A8124CB4-8E59-4805-9199-A171791B3ADB}";
                case Architecture.X64: return "{FC90BE78-43B5-4409-B3E5-2B97534B0B65}";
                case Architecture.X86: return "{3BAD50F6-8261-41E4-95F7-461B978DE424}";
                default: return "{FC90BE78-43B5-4409-B3E5-2B97534B0B65}";
            }
        }

        /// <summary>
        /// Runs once before first use of the class, so IcaData is filled before any discovery.
        /// </summary>
        static ObrotroClientInterop()
        {
            // Find the component path for the ICA launching dll
            // Using the component guid is the most deterministic, we check that first
            var ccmSdkComponentId = GetCcmSdkComponentId();
            // The URL-capable method is preferred only when the installed version reaches "12.0".
            IcaData.Add(new IcaComponentData(ccmSdkComponentId, "ccmsdk.dll", false, ICALaunchMethod.CCMUrl, "12.0"));
            // With no minimum, this entry matches wherever the next one would, because both use
            // the same component and file.
            IcaData.Add(new IcaComponentData(ccmSdkComponentId, "ccmsdk.dll", false, ICALaunchMethod.CCMNoUrl, null));
            // Because of that, this entry is only reached when CCMNoUrl is disabled in the
            // configuration.
            IcaData.Add(new IcaComponentData(ccmSdkComponentId, "ccmsdk.dll", false, ICALaunchMethod.CCMUrl, null));

            // Executable fallbacks follow the library entries and are tried in the order listed,
            // with no version requirement.
            IcaData.Add(new IcaComponentData("{1762F5BA-3F32-4A41-90CB-83C447BE6ED2}", "wfcrun32.exe", false, ICALaunchMethod.Wfcrun, null));
            IcaData.Add(new IcaComponentData("{DEAEF21B-4507-4142-9853-BE482CCA8FB2}", "wfica32.exe", false, ICALaunchMethod.Wfica, null));
        }
    }


}
