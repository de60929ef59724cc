// Stand-in for the maker's download manager, which cannot be had. The program starts it as
// "CILdownLoadMgr.exe <product> <version>" before it exits; this one only says what it would fetch.
using System;

namespace CILdownLoadMgr
{
    static class Program
    {
        static int Main(string[] args)
        {
            string product = args.Length > 0 ? args[0] : "";
            string version = args.Length > 1 ? args[1] : "";
            Console.WriteLine("CILdownLoadMgr stand-in: would download " + product + " version " + version + ".");
            return 0;
        }
    }
}
