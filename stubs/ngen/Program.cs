/*
 * Stand-in for Windows' ngen.exe, for the installer custom action's runs. It compiles nothing:
 * it appends its full command line (Environment.CommandLine, e.g.
 * /usr/lib/mono/4.5/ngen.exe install "/path/a.dll") to a log, the file named by NGEN_STANDIN_LOG,
 * else ngen-standin.log in the current folder, and exits 0.
 */
using System;
using System.IO;

namespace NgenStandIn
{
    static class Program
    {
        static int Main()
        {
            string log = Environment.GetEnvironmentVariable("NGEN_STANDIN_LOG");
            if (string.IsNullOrEmpty(log)) log = "ngen-standin.log";
            File.AppendAllText(log, Environment.CommandLine + Environment.NewLine);
            return 0;
        }
    }
}
