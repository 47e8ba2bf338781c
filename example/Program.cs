// The host's start: what Unity does when it loads the boot scene, and no more. It boots the
// engine stand-in, builds the boot scene from the game's boot classes and runs frames until the
// game quits or the frame limit (first argument, default 300) is reached.
using System;
using UnityEngine;

public static class HostProgram
{
    public static int Main(string[] args)
    {
        int frameLimit = args.Length > 0 ? int.Parse(args[0]) : 300;
        EngineHost.Boot();
        BootScene.Build();
        int frames = 0;
        while (frames < frameLimit && !EngineHost.quitRequested)
        {
            EngineHost.RunFrame();
            frames++;
        }
        Console.WriteLine("host: ran " + frames + " frames" + (EngineHost.quitRequested ? ", the game quit" : ""));
        return 0;
    }
}
