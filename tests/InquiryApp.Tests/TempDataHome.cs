using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace InquiryApp.Tests
{
    /// <summary>
    /// Points the per-user data folder (LocalApplicationData, which .NET reads from XDG_DATA_HOME
    /// on Linux) at a new temporary folder, and deletes that folder when disposed, so no test
    /// writes into the user's own folder.
    /// </summary>
    internal sealed class TempDataHome : IDisposable
    {
        private const string Variable = "XDG_DATA_HOME";
        private readonly string _previous;

        public TempDataHome()
        {
            _previous = Environment.GetEnvironmentVariable(Variable);
            Root = Path.Combine(Path.GetTempPath(), "inquiryapp-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable(Variable, Root);
        }

        public string Root { get; }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(Variable, _previous);
            try
            {
                Directory.Delete(Root, true);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// The whole run gets one, for the session log that the token refresh writes.
        /// </summary>
        [ModuleInitializer]
        internal static void ForTheWholeRun()
        {
            var home = new TempDataHome();
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => home.Dispose();
        }
    }
}
