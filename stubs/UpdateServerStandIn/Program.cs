// Stand-in for the KorDSS update server, for a run here: serves the folder named on the command line
// until Enter is pressed, and prints the service setting that points KorDSS at it.
using System;
using System.IO;

namespace UpdateServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1 || !Directory.Exists(args[0]))
            {
                Console.Error.WriteLine("usage: UpdateServerStandIn <folder holding the manifests and packages>");
                return 2;
            }

            using (var server = new UpdateServer(Path.GetFullPath(args[0])))
            {
                Console.WriteLine("Serving " + Path.GetFullPath(args[0]) + " at " + server.Url);
                Console.WriteLine("Add this line to ServiceSettings.config in the KorDSS data folder:");
                Console.WriteLine("UpdateUrl:" + server.Url);
                Console.WriteLine("Press Enter to stop.");
                Console.ReadLine();
            }

            return 0;
        }
    }
}
