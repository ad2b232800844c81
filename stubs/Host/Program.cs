// Console host standing in for the phone: starts the app and reads taps from standard input.
using System;

namespace find11x4p.Host
{
    public static class Program
    {
        public static void Main()
        {
            new PhoneHost(Console.Out).Run(Console.In);
        }
    }
}
