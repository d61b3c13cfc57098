/*
 * Supplies the OpenCvSharp libraries from resources embedded in this assembly, so they do not need
 * to be installed beside the executable. ResolveMissingAssembly is an AppDomain assembly-resolve
 * handler: it loads the two managed OpenCvSharp assemblies straight from resource bytes, and
 * returns null for any other name or on any error. LoadUnmanagedDll picks the native DLL pair that
 * matches the process bitness. It writes them into an x64 or x86 folder under the base directory,
 * adds that folder to OpenCvSharp's WindowsLibraryLoader search paths, and loads them. The shared
 * IsUnmanagedDllLoaded flag and SyncLocker make that extraction happen once per process.
 */
using OpenCvSharp;
using OpenCvSharp.Internal;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows.Forms;

namespace ElteRio.MachineLearning {
    public static class CElteRioMachineLearningAssemblyResolver {
        /// <summary>
        /// Guards the extract-and-load section so two threads never write the same DLL files at the
        /// same time.
        /// </summary>
        private static readonly object SyncLocker = new object();
        /// <summary>
        /// Set to true only after both native DLLs have gone through LoadLibrary; it is checked
        /// both before and inside the lock.
        /// </summary>
        public static bool IsUnmanagedDllLoaded = false;

        private const string KERNEL32_DLL = "kernel32";

        [DllImport(KERNEL32_DLL, CharSet = CharSet.Unicode, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        private static extern IntPtr LoadLibrary(string lpFileName);

        [DllImport("kernel32.dll", SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        private static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// Matches the ResolveEventHandler signature. args.Name is a full display name such as
        /// "OpenCvSharp, Version=…, Culture=neutral, PublicKeyToken=…", and returning null tells
        /// the runtime this handler could not resolve it.
        /// </summary>
        public static Assembly ResolveMissingAssembly(object sender, ResolveEventArgs args) {
            try {
                // - 'OpenCvSharp' reference : resolve
                if (args.Name.StartsWith("OpenCvSharp,", StringComparison.OrdinalIgnoreCase)) {
                    // A missing resource yields a null stream, which skips the load and lets the
                    // method fall through to return null.
                    using (Stream ms = Assembly.GetExecutingAssembly().GetManifestResourceStream(string.Concat("ElteRio.MachineLearning.ExternalDlls.OpenCvSharp.dll"))) {
                        if (ms != null) {
                            // The buffer is sized to the whole resource, and Assembly.Load(byte[])
                            // loads the image from memory, so no file is written for managed
                            // assemblies.
                            byte[] bytes = new byte[ms.Length];
                            ms.Read(bytes, 0, bytes.Length);
                            return Assembly.Load(bytes);
                        }
                    }
                }

                // - 'OpenCvSharp.Extensions' reference : resolve
                if (args.Name.StartsWith("OpenCvSharp.Extensions,", StringComparison.OrdinalIgnoreCase)) {
                    using (Stream ms = Assembly.GetExecutingAssembly().GetManifestResourceStream(string.Concat("ElteRio.MachineLearning.ExternalDlls.OpenCvSharp.Extensions.dll"))) {
                        if (ms != null) {
                            byte[] bytes = new byte[ms.Length];
                            ms.Read(bytes, 0, bytes.Length);
                            return Assembly.Load(bytes);
                        }
                    }
                }
            }
            catch {
                // Ignore
            }

            // Reached when the name matches neither assembly, the resource is absent, or an
            // exception was swallowed above.
            return null;
        }

        /// <summary>
        /// Any exception ends in the empty catch with the flag still false, so a later call tries
        /// the whole extraction again.
        /// </summary>
        public static void LoadUnmanagedDll() {
            try {
                // Fast path without taking the lock once loading has finished.
                if (IsUnmanagedDllLoaded) {
                    return;
                }

                lock (SyncLocker) {
                    // Checked again because another thread may have completed the load while this
                    // one waited for the lock.
                    if (IsUnmanagedDllLoaded) {
                        return;
                    }

                    #region Embedded image processing external library process

                    // Should 'Path.Combine' method instead of '+' string concatenations.
                    string strExecutableDir         = string.Empty;
                    string strExtractedUnmanagedDll = string.Empty;

                    // - if 64-bit process
                    if (IntPtr.Size == 8) {
                        strExecutableDir         = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "x64");
                        // CreateDirectory does nothing when the folder already exists.
                        Directory.CreateDirectory(strExecutableDir);
                        strExtractedUnmanagedDll = Path.Combine(strExecutableDir, "opencv_ffmpeg341_64.dll");
                        
                        // Registered before loading so the LoadLibrary calls below can find the
                        // extracted files in this folder.
                        WindowsLibraryLoader.Instance.AdditionalPaths.Add(strExecutableDir);

                        string strResourceName = "ElteRio.MachineLearning.ExternalDlls.x64.opencv_ffmpeg341_64.dll";

                        using (Stream ms = Assembly.GetExecutingAssembly().GetManifestResourceStream(strResourceName)) {
                            if (ms != null) {
                                byte[] bytes = new byte[ms.Length];

                                ms.Read(bytes, 0, bytes.Length);
                                // WriteAllBytes overwrites any existing file, so each process
                                // rewrites both DLLs on its first call. If a file is locked, the
                                // exception lands in the catch.
                                File.WriteAllBytes(strExtractedUnmanagedDll, bytes);

                                // Waits 250 ms after each write, which adds about half a second to
                                // the first call.
                                Thread.Sleep(250);
                            }
                        }

                        strExtractedUnmanagedDll = Path.Combine(strExecutableDir, "OpenCvSharpExtern.dll");
                        strResourceName          = "ElteRio.MachineLearning.ExternalDlls.x64.OpenCvSharpExtern.dll";

                        using (Stream ms = Assembly.GetExecutingAssembly().GetManifestResourceStream(strResourceName)) {
                            if (ms != null) {
                                byte[] bytes = new byte[ms.Length];

                                ms.Read(bytes, 0, bytes.Length);
                                File.WriteAllBytes(strExtractedUnmanagedDll, bytes);

                                Thread.Sleep(250);
                            }
                        }

                        // Loaded in the same order they were extracted, searching AdditionalPaths,
                        // which includes the folder added above.
                        WindowsLibraryLoader.Instance.LoadLibrary("opencv_ffmpeg341_64.dll", WindowsLibraryLoader.Instance.AdditionalPaths);
                        WindowsLibraryLoader.Instance.LoadLibrary("OpenCvSharpExtern.dll", WindowsLibraryLoader.Instance.AdditionalPaths);
                    }
                    // - if NOT 64-bit process
                    else {
                        // Mirrors the 64-bit branch. The ffmpeg DLL name drops the _64 suffix,
                        // while OpenCvSharpExtern.dll has the same name in both folders, so only
                        // the folder keeps the two builds apart.
                        strExecutableDir         = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "x86");
                        Directory.CreateDirectory(strExecutableDir);
                        strExtractedUnmanagedDll = Path.Combine(strExecutableDir, "opencv_ffmpeg341.dll");
                        
                        WindowsLibraryLoader.Instance.AdditionalPaths.Add(strExecutableDir);
                        
                        string strResourceName = "ElteRio.MachineLearning.ExternalDlls.x86.opencv_ffmpeg341.dll";

                        using (Stream ms = Assembly.GetExecutingAssembly().GetManifestResourceStream(strResourceName)) {
                            if (ms != null) {
                                byte[] bytes = new byte[ms.Length];

                                ms.Read(bytes, 0, bytes.Length);
                                File.WriteAllBytes(strExtractedUnmanagedDll, bytes);

                                Thread.Sleep(250);
                            }
                        }

                        strExtractedUnmanagedDll = Path.Combine(strExecutableDir, "OpenCvSharpExtern.dll");
                        strResourceName          = "ElteRio.MachineLearning.ExternalDlls.x86.OpenCvSharpExtern.dll";

                        using (Stream ms = Assembly.GetExecutingAssembly().GetManifestResourceStream(strResourceName)) {
                            if (ms != null) {
                                byte[] bytes = new byte[ms.Length];

                                ms.Read(bytes, 0, bytes.Length);
                                File.WriteAllBytes(strExtractedUnmanagedDll, bytes);

                                Thread.Sleep(250);
                            }
                        }

                        WindowsLibraryLoader.Instance.LoadLibrary("opencv_ffmpeg341.dll",   WindowsLibraryLoader.Instance.AdditionalPaths);
                        WindowsLibraryLoader.Instance.LoadLibrary("OpenCvSharpExtern.dll", WindowsLibraryLoader.Instance.AdditionalPaths);
                    }
                    #endregion

                    // Set only after both branches' loads return without throwing.
                    IsUnmanagedDllLoaded = true;
                }
            }
            catch {
            }
        }
    }
}
