// Stand-in for the vendor driver installers (.exe and .msi) that 001_iCSPeripheralIntegrationKit
// bundles and runs; they can't be had here. It prints the file name it was started from and the
// arguments it was given, and exits 0.
using System;
using System.IO;
using System.Reflection;

static class Program
{
    static int Main(string[] args)
    {
        Console.WriteLine(Path.GetFileName(Assembly.GetEntryAssembly().Location) + " " + String.Join(" ", args));
        return 0;
    }
}
