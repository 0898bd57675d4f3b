using System;
using System.IO;
using System.Reflection;

/// <summary>
/// Does the native host's part: loads the program's assembly by path and calls its entry points
/// BradaTo.Framework.Bagel.Startup and Shutdown (static int M(string)) by name.
/// </summary>
static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        string path = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "KorFinNet.dll");
        Type bagel = Assembly.LoadFrom(path).GetType("BradaTo.Framework.Bagel", true);
        // The native host has no managed entry assembly; without one the program reads its own version.
        Assembly.SetEntryAssembly(null);
        try
        {
            Console.WriteLine("Startup returned " + Call(bagel, "Startup"));
            Console.WriteLine("Press Enter to shut down.");
            Console.ReadLine();
            Console.WriteLine("Shutdown returned " + Call(bagel, "Shutdown"));
            return 0;
        }
        catch (TargetInvocationException e)
        {
            Console.WriteLine("Stopped: " + e.InnerException);
            return 1;
        }
    }

    static object Call(Type bagel, string entry)
    {
        return bagel.GetMethod(entry, BindingFlags.Public | BindingFlags.Static).Invoke(null, new object[] { "" });
    }
}
