using System;
using System.IO;
using Xunit;

// The database copy lives in the working folder (or the Personal folder), which all tests share.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace trafficcdeutsch.tests
{
    /// <summary>
    /// Runs each test in a folder of its own, where DbHelper makes its copy of the shipped
    /// database afresh, and removes both afterwards.
    /// </summary>
    public abstract class freshfolder : IDisposable
    {
        private readonly string previous = Environment.CurrentDirectory;
        private readonly string folder = Directory.CreateTempSubdirectory().FullName;
        protected readonly string dbPath;

        protected freshfolder()
        {
            Environment.CurrentDirectory = folder;
            dbPath = Path.GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "trafficdede1.db"));
            File.Delete(dbPath);
        }

        /// <summary>
        /// What the action prints on the console, where toasts and the ad stand-in print.
        /// </summary>
        public static string printed(Action action)
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        public void Dispose()
        {
            File.Delete(dbPath);
            Environment.CurrentDirectory = previous;
            Directory.Delete(folder, true);
        }
    }
}
