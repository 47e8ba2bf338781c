// The host's start: what Unity does when it loads the boot scene, and no more. It boots the
// engine stand-in, starts on 127.0.0.1 what the game reaches over the network (the game's login
// and game servers, the platform's PHP service and the resource server, each a stand-in), builds
// the boot scene from the game's boot classes and runs frames until the game quits or the frame
// limit (first argument, default 300, at 30 frames a second) is reached.
using System;
using GameResStandIn;
using GarvaFen;
using GameServerStandIn;
using SdkStandIn;
using UnityEngine;

public static class HostProgram
{
    public static int Main(string[] args)
    {
        int frameLimit = args.Length > 0 ? int.Parse(args[0]) : 300;
        EngineHost.Boot();
        // Each server listens where the game's settings point it (ALSOGlobalSetting, this machine).
        WCGPlatLoginInfo settings = ALSOGlobalSetting.Instance.platInfo;
        using (var resServer = new GameResServer(GameResServer.DefaultContent, new Uri(settings.gameResURL).Port))
        using (var php = new PhpWebService(KeyUtils.SignKey, KeyUtils.RechargeOrderSignKey, new Uri(settings.phpUrlForLoginList[0]).Port))
        using (var gameServer = new GameServerHost(settings))
        {
            // The login server keeps its accounts beside the engine data, so the token the game
            // saved in an earlier run still logs it in.
            php.gameResUrls = new[] { settings.gameResURL };
            gameServer.world.keepAccountsIn(System.IO.Path.Combine(Application.persistentDataPath, "..", "GameServerAccounts.txt"));
            BootScene.Build();
            int frames = 0;
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (frames < frameLimit && !EngineHost.quitRequested)
            {
                EngineHost.RunFrame();
                frames++;
                // Frames take their time, as on a device, so the network answers arrive between them.
                int ahead = (int)(frames * EngineHost.frameTime * 1000 - clock.ElapsedMilliseconds);
                if (ahead > 0) System.Threading.Thread.Sleep(ahead);
            }
            Console.WriteLine("host: ran " + frames + " frames" + (EngineHost.quitRequested ? ", the game quit" : ""));
        }
        return 0;
    }
}
