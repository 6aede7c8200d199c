using System;
using System.IO;

namespace TestShared
{
    /// <summary>
    /// A test class's own temp folder, deleted after each test. Enter makes it the current folder
    /// (the code under test reads and writes relative files there), with copies of files the build
    /// put beside the test assembly.
    /// </summary>
    public abstract class TempFolder : IDisposable
    {
        protected readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "test_" + Path.GetRandomFileName())).FullName;
        readonly string home = Environment.CurrentDirectory;

        protected void Enter(params string[] shipped)
        {
            foreach (string f in shipped)
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(dir, f));
            Environment.CurrentDirectory = dir;
        }

        public virtual void Dispose()
        {
            Environment.CurrentDirectory = home;
            Directory.Delete(dir, true);
        }
    }
}
