// Stand-in for Xamarin.Essentials' Launcher: the served package's netstandard build only throws
// off a device, so the phone's browser is stood in for by writing the address to standard output.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        public static Task OpenAsync(Uri uri)
        {
            Console.WriteLine("[open] " + uri);
            return Task.CompletedTask;
        }
    }
}
