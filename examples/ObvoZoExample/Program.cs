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
    }
}
