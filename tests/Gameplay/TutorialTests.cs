// The tutorial job: the tutorials of the Tutorial table start when their conditions hold (judged
// by the condition dealers), a finished one is recorded done and starts its follower, and the
// tutorials that wait for it trigger next.
using System.Collections.Generic;
using System.IO;
using Google.FlatBuffers;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

namespace Tests.Gameplay
{
    public class TutorialTests
    {
        static Offset<Tutorial> row(FlatBufferBuilder _b, int _id, string _condition, int _endId = 0)
        {
            return Tutorial.CreateTutorial(_b, id: _id, conditionGroupObjOffset: _b.CreateString(_condition), endId: _endId);
        }

        [Fact]
        public void TutorialsTriggerByTheirConditionsAndChainInTableOrder()
        {
            FlatBufferBuilder b = new FlatBufferBuilder(512);
            Offset<Tutorial>[] rows =
            {
                row(b, 10, "PLAYER_LEVEL:0|3", 11),
                row(b, 11, "FALSE"),
                row(b, 20, "AND(DONE_TUTORIAL_ID:11;PLAYER_LEVEL:0|3)"),
                row(b, 30, "PLAYER_LEVEL:5"),
            };
            TutorialRefData.FinishTutorialRefDataBuffer(b, TutorialRefData.CreateTutorialRefData(b, TutorialRefData.CreateTutorialsVector(b, rows)));
            string dir = Path.Combine(Application.streamingAssetsPath, CLRefDataModule.RefDataFolder);
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, "Tutorial.bytes"), b.SizedByteArray());
            RefDataFiles.Forget("Tutorial.bytes");
            EngineHost.Boot();
            CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
            // no tutorial of an earlier login in this process is running
            StartChainTests._fresh(typeof(Singleton<WCGOutCombatTutorialMgr>));

            List<long> started = new List<long>();
            MsgCallBack onTrigger = o => started.Add(((WCGOutCombatTutorialRef)o).id);
            SlgMsgSend.RegisterMsg(SlgMsgType.TRIGGER_TUTORIAL, onTrigger);
            try
            {
                TutorialMgr mgr = Singleton<TutorialMgr>.instance;
                WCGOutCombatTutorialMgr tutorials = Singleton<WCGOutCombatTutorialMgr>.instance;
                mgr.tutorialToggle = true;
                mgr.SetTutorialInfo(0);
                Singleton<CharacterMgr>.instance.SetPlayerExp(1, 0);

                mgr.ReqTriggerTutorial();
                Assert.Equal(10, tutorials.curTutorialRef.id);
                // one tutorial at a time
                mgr.ReqTriggerTutorial();
                Assert.Equal(new List<long> { 10 }, started);

                // its follower starts although its own condition never holds
                tutorials.onTutorialEnd();
                Assert.True(mgr.GetTutorialInfo(10));
                Assert.Equal(11, tutorials.curTutorialRef.id);

                // 20 waits for 11; 30 for level 5, which the player has not reached
                tutorials.onTutorialEnd();
                Assert.Equal(20, tutorials.curTutorialRef.id);
                tutorials.onTutorialEnd();
                Assert.Null(tutorials.curTutorialRef);
                Assert.Equal(20, tutorials.progress);
                Assert.Equal(new List<long> { 10, 11, 20 }, started);

                Singleton<CharacterMgr>.instance.SetPlayerExp(5, 0);
                mgr.ReqTriggerTutorial();
                Assert.Equal(30, tutorials.curTutorialRef.id);

                // undoing 11 takes the progress back to 10 and keeps 20 done
                mgr.ResetTutorial(11);
                Assert.Equal(10, tutorials.progress);
                Assert.True(mgr.GetTutorialInfo(20));
                Assert.False(mgr.GetTutorialInfo(11));
            }
            finally
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.TRIGGER_TUTORIAL, onTrigger);
                Singleton<WCGOutCombatTutorialMgr>.instance.quitCurTutorial();
                RefDataFiles.Restore("Tutorial.bytes");
            }
        }
    }
}
