/*
 * Gives each caller a new, uniquely named folder under the system temp directory, can export one
 * as IC_DATA, and writes text files into such folders.
 */
using System;
using System.IO;

namespace Tests
{
    /// <summary>Fresh folders for the engine stand-in's data and for the files the tests write.</summary>
    static class Service
    {
        public static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ic-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string NewData()
        {
            string data = TempFolder();
            // Set for the whole process, so every later read of IC_DATA in this process sees the
            // newest folder.
            Environment.SetEnvironmentVariable("IC_DATA", data);
            return data;
        }

        public static string Write(string folder, string name, string text)
        {
            string file = Path.Combine(folder, name);
            // The name may include subfolders, and they must exist before the file is written.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
            return file;
        }
    }
}
