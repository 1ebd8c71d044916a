using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using ICServeLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The engine stand-in as the add-in reaches it: registered once, then "new ICEngine()" with a
    /// fresh data folder.
    /// </summary>
    static class Service
    {
        static Service()
        {
            ICServe.Server.Register();
        }

        public static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ic-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>A started engine on a new, empty data folder.</summary>
        public static ICEngine Fresh()
        {
            NewData();
            return Started();
        }

        public static string NewData()
        {
            string data = TempFolder();
            Environment.SetEnvironmentVariable("IC_DATA", data);
            return data;
        }

        /// <summary>A started engine on the current data folder.</summary>
        public static ICEngine Started()
        {
            ICEngine engine = new ICEngine();
            engine.SyncStartup();
            return engine;
        }

        /// <summary>A job of all files watching one new folder, in the given mode.</summary>
        public static Job Watching(ICEngine engine, FileMonitorType mode, out string folder)
        {
            Job job = engine.CreateJob("test");
            job.AddFileType("*");
            job.FileMonitoringType = mode;
            folder = TempFolder();
            job.AddFolder(true, true, folder);
            return job;
        }

        public static string Write(string folder, string name, string text)
        {
            string file = Path.Combine(folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
            return file;
        }

        public static void WaitUntil(Func<bool> condition)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(20), "timed out");
                Thread.Sleep(50);
            }
        }

        /// <summary>The file names a search gives, in order.</summary>
        public static List<string> Search(Job job, JobSearchType type, string param)
        {
            List<string> found = new List<string>();
            long handle = job.OpenSearch(type, param);
            SearchObject result = new SearchObject();
            for (job.GetNextSearchObject(handle, result); result.IsValid; job.GetNextSearchObject(handle, result))
                found.Add(result.Filename);
            job.CloseSearch(handle);
            return found;
        }
    }
}
