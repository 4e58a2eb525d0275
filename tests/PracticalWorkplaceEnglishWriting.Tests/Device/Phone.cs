using System;
using System.Diagnostics;
using System.IO;

namespace PracticalWorkplaceEnglishWriting.Tests.Device
{
    /// <summary>
    /// Runs the app on the device stand-in (stubs/AndroidDevice) as its own process, so each run has
    /// its own static state: types the commands, then quit, and returns all it printed.
    /// </summary>
    public static class Phone
    {
        /// <summary>
        /// Starts the app on fresh data.
        /// </summary>
        public static string Run(params string[] commands)
        {
            var dataFolder = NewDataFolder();
            try { return RunOn(dataFolder, commands); }
            finally { Directory.Delete(dataFolder, true); }
        }

        /// <summary>
        /// A new empty files folder for the app; pass it to RunOn again to restart on the same data.
        /// </summary>
        public static string NewDataFolder() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pwe-phone-" + Guid.NewGuid().ToString("N"))).FullName;

        public static string RunOn(string dataFolder, params string[] commands)
        {
            var start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet", "AndroidDevice.dll")
            {
                WorkingDirectory = AppContext.BaseDirectory,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            start.Environment["ANDROID_DATA"] = dataFolder;
            // The app notifies its install at start: to the products server a test started, else to a closed port here.
            if (!start.Environment.ContainsKey("PRODUCTS_API_URL"))
                start.Environment["PRODUCTS_API_URL"] = "http://127.0.0.1:9/api/products/";
            using var process = Process.Start(start);
            var output = process.StandardOutput.ReadToEndAsync();
            var errors = process.StandardError.ReadToEndAsync();
            try
            {
                foreach (var command in commands)
                    process.StandardInput.WriteLine(command);
                process.StandardInput.WriteLine("quit");
                process.StandardInput.Close();
            }
            catch (IOException)
            {
                // The app closed before every command was typed; its output shows where.
            }
            if (!process.WaitForExit(120_000))
                process.Kill(true);
            process.WaitForExit();
            if (process.ExitCode != 0)
                throw new Exception($"The device ended with {process.ExitCode}:\n{output.Result}\n{errors.Result}");
            return output.Result;
        }
    }
}
