namespace CW.Tests
{
    /// <summary>
    /// Starts xunit's console runner without ConsoleRunner.Run, whose thread that watches for
    /// foreground threads at the end can be aborted by Mono's exit while it makes a timer, which
    /// crashes Mono after all tests have run.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            return new Xunit.Runner.InProc.SystemConsole.ConsoleRunner(args, null).EntryPoint(null, null).GetAwaiter().GetResult();
        }
    }
}
