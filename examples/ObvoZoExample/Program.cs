using System;
using System.Linq;
using System.Reflection;

namespace ObvoZoExample
{
    /// <summary>
    /// The library's example: "ObvoZoExample JOB args...", one sub-command per job of the library
    /// (L1 ... L50). Each sub-command is a static method named after its job, in the partial files.
    /// </summary>
    static partial class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            MethodInfo job = args.Length > 0 ? typeof(Program).GetMethod(args[0], BindingFlags.Static | BindingFlags.NonPublic) : null;
            if (job == null || args[0] == "Main")
            {
                Console.WriteLine("usage: ObvoZoExample JOB args...  (JOB is L1 ... L50; see README)");
                return 1;
            }
            job.Invoke(null, new object[] { args.Skip(1).ToArray() });
            return 0;
        }

        /// <summary>Ends the sub-command where the library refused its input (it has said why, or returned nothing).</summary>
        static void Stop(string why)
        {
            Console.WriteLine("stopped: " + why);
            Environment.Exit(2);
        }

        /// <summary>An input file's lines; stops where the library could not read it (its "File Not Found").</summary>
        static System.Collections.ArrayList Read(string file)
        {
            System.Collections.ArrayList lines = ObvoZo.ClsSystem.GetStringData(file);
            if (lines == null) Stop(file + " not read");
            return lines;
        }
    }
}
