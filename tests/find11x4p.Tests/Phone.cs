using System;
using System.Globalization;
using System.IO;
using find11x4p.Host;
using Xunit;

// Forms keeps static state (Application.Current, Device.PlatformServices, MessagingCenter).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace find11x4p.Tests
{
    /// <summary>
    /// Starts the app in the console host as the phone would, with its data in a temporary folder.
    /// </summary>
    static class Phone
    {
        static Phone()
        {
            var data = Path.Combine(Path.GetTempPath(), "find11x4p-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
        }

        public static PhoneHost Start(TextWriter output = null)
        {
            var host = new PhoneHost(output ?? TextWriter.Null);
            host.Start();
            return host;
        }

        public static void InCulture(string name, Action action)
        {
            var before = CultureInfo.CurrentUICulture;
            CultureInfo.CurrentUICulture = new CultureInfo(name);
            try
            {
                action();
            }
            finally
            {
                CultureInfo.CurrentUICulture = before;
            }
        }
    }
}
