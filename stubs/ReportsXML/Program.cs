// Stand-in for the application's report viewer ReportsXML.exe, a separate program that is not
// part of this project: it prints the mode, the listening folder, the log folder and the files
// it finds in the folder, and ends.
using System;
using System.IO;

namespace ReportsXML
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("ReportsXML stand-in: mode={0} folder={1} log={2}",
                args.Length > 0 ? args[0] : "", args.Length > 1 ? args[1] : "", args.Length > 2 ? args[2] : "");
            if (args.Length > 1 && Directory.Exists(args[1]))
            {
                foreach (string file in Directory.GetFiles(args[1]))
                {
                    Console.WriteLine(Path.GetFileName(file));
                }
            }
        }
    }
}
