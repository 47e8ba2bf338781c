// The host's start: what Unity does when it loads the boot scene, and no more.
using System;

public static class HostProgram
{
    public static int Main(string[] args)
    {
        Console.WriteLine("host: no boot scene yet");
        return 0;
    }
}
