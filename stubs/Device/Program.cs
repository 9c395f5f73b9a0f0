// Stand-in for the Android host: the text-mode device's entry point.
using System;
using System.IO;

namespace FennorioDevice
{
    /// <summary>
    /// dotnet run --project stubs/Device [-- SCRIPT]: starts the app and reads one command a line
    /// from SCRIPT or standard input. Device state lives in DEVICE_DIR (default ./device).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            Phone phone = new Phone(Console.Out);
            if (args.Length > 0 && !File.Exists(args[0]))
            {
                Console.Error.WriteLine("error: no script " + args[0]);
                return 2;
            }

            using (TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In)
            {
                phone.Start();
                phone.Run(input);
            }

            return phone.Crashed ? 1 : 0;
        }
    }
}
