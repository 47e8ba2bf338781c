// The battle job: the game starts a battle through BattleControllerMono (here the tutorial's fight
// of two monster teams, seed 42, from the shipped ref data tables: team 9121 has two strong
// monsters, team 9122 one weak one); its Update steps the battle frame by frame until one side has
// no living hero, and the record keeps the result.
using GarvaFen;
using SLGBattle;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

public class BattleRunTests
{
    [Fact]
    public void StrongerTeamWinsTheBattleTheControllerRunsAndTheRecordHoldsTheResult()
    {
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
        EngineHost.Reset();
        bool refLoadAB = ALSOGlobalSetting.Instance.isRefLoadAB;
        ALSOGlobalSetting.Instance.isRefLoadAB = false;
        var host = new GameObject("Battle Controller").AddComponent<BattleControllerMono>();
        // Logic only: the battle's views need the battle scene and its prefabs.
        host.QuickRun = true;
        try
        {
            // A second battle started on the host replaces the first.
            host.CreateGuildBattle(9122, 9121);
            host.CreateGuildBattle(9121, 9122);
            var contexts = host.CurrentBattle.Contexts;
            var logic = contexts.logic;
            for (int frame = 0; frame < 3000 && logic.battleState.BattleState != BattleState.Over; frame++)
                EngineHost.RunFrame();

            Assert.Equal(BattleState.Over, logic.battleState.BattleState);
            Assert.True(logic.battleState.Victory);
            Assert.All(logic.GetEntitiesWithActorInstanceComp(Comp.Defender), e => Assert.True(e.isActorDead));
            Assert.Contains(logic.GetEntitiesWithActorInstanceComp(Comp.Attacker), e => !e.isActorDead);
            // The record the settlement window replays: the attackers' victory and its actors.
            var record = contexts.meta.replayData.RecordData;
            Assert.True(record.Head.Victory);
            Assert.Equal(42, record.Head.RandomSeed);
            Assert.Equal(3, record.InitActors.Count);
        }
        finally
        {
            host.DestroyBattle();
            ALSOGlobalSetting.Instance.isRefLoadAB = refLoadAB;
            EngineHost.Reset();
        }
    }
}
