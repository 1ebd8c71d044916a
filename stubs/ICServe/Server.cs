// Stand-in for the integrity service, the Windows COM server behind ICServeLib, which can't be had
// here. Managed classes implement ICServeLib's interfaces and do the work for real: jobs stamp the
// files of their folders, scans check them, searches list them, and the state is kept in a data
// folder. Register() stands in for the COM class registry under Mono (see Register).
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using ICServeLib;

namespace ICServe
{
    public static class Server
    {
        /// <summary>
        /// Enters each coclass that the project creates with "new" into Mono's creation table, so
        /// that "new ICEngine()" and the like give COM objects whose calls run in these classes.
        /// Call it once, before anything creates them.
        /// </summary>
        public static void Register()
        {
            FieldInfo field = typeof(ExtensibleClassFactory).GetField("hashtable", BindingFlags.NonPublic | BindingFlags.Static);
            Hashtable table = (Hashtable)field.GetValue(null);
            table[typeof(ICEngineClass)] = Creator(() => new ServiceEngine());
            table[typeof(ScanDetailClass)] = Creator(() => new ServiceScanDetail());
            table[typeof(SearchObjectClass)] = Creator(() => new ServiceSearchObject());
            table[typeof(ScanItemClass)] = Creator(() => new ServiceScanItem());
        }

        private static ObjectCreationDelegate Creator(Func<object> create)
        {
            return outer => Marshal.GetIUnknownForObject(create());
        }

        /// <summary>
        /// The server's own object behind obj: obj itself when it is managed already, else the
        /// managed object behind the COM object that a caller made with "new".
        /// </summary>
        internal static T Own<T>(object obj) where T : class
        {
            T own = obj as T;
            if (own != null)
                return own;
            IntPtr unknown = Marshal.GetIUnknownForObject(obj);
            try
            {
                return (T)Marshal.GetObjectForIUnknown(unknown);
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }

        /// <summary>
        /// $IC_DATA when set, else the user's local application data folder plus ICServe.
        /// </summary>
        internal static string DataFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("IC_DATA");
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ICServe");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// A folder as jobs keep it: with one trailing backslash.
        /// </summary>
        internal static string FolderKey(string folder)
        {
            return folder.TrimEnd('\\', '/') + "\\";
        }

        /// <summary>
        /// A folder as the file system takes it: without a trailing separator.
        /// </summary>
        internal static string FolderPath(string folder)
        {
            return folder.TrimEnd('\\', '/');
        }

        /// <summary>
        /// True when path lies in folder: directly, or anywhere below it when subfolders count.
        /// </summary>
        internal static bool IsUnder(string path, string folder, bool subfolders)
        {
            string directory = Path.GetDirectoryName(path);
            string root = FolderPath(folder);
            if (string.Equals(directory, root, StringComparison.OrdinalIgnoreCase))
                return true;
            return subfolders && directory.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }
    }
}
