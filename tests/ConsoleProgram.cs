using System;
using System.Diagnostics;
using System.IO;

namespace Exercises.Tests
{
    /// <summary>
    /// Starts a built console program from the test's output folder as its own process, types the
    /// given input, closes standard input and returns what the program printed.
    /// </summary>
    internal static class ConsoleProgram
    {
        public static string Run(string assemblyName, string input, string workingDirectory = null)
        {
            var startInfo = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = workingDirectory ?? AppContext.BaseDirectory
            };
            startInfo.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, assemblyName + ".dll"));

            using (var process = Process.Start(startInfo))
            {
                var output = process.StandardOutput.ReadToEndAsync();
                var error = process.StandardError.ReadToEndAsync();
                process.StandardInput.Write(input);
                process.StandardInput.Close();
                if (!process.WaitForExit(30000))
                {
                    process.Kill();
                    throw new TimeoutException(assemblyName + " did not end: " + output.Result);
                }
                error.Wait();
                return output.Result.Replace("\r\n", "\n");
            }
        }
    }
}
