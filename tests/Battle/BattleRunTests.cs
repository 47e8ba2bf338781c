// The battle job: the game starts a battle through BattleControllerMono (here the tutorial's fight
// of two monster teams, seed 42, from the ref data tables written below); its Update steps the
// battle frame by frame until one side has no living hero, and the record keeps the result.
using System.IO;
using System.Linq;
using GarvaFen;
using Google.FlatBuffers;
using SLGBattle;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

public class BattleRunTests
{
    static void Write(string _file, FlatBufferBuilder _b)
    {
        string dir = Path.Combine(Application.streamingAssetsPath, CLRefDataModule.RefDataFolder);
        Directory.CreateDirectory(dir);
        File.WriteAllBytes(Path.Combine(dir, _file), _b.SizedByteArray());
    }

    /// <summary>
    /// Hero 9101 leads soldiers 9102; it starts with full rage for its active skill 9132. Monster
    /// 9111 is it at level 1, 9112 at level 20. Team 9121 has two strong monsters, team 9122 one
    /// weak one.
    /// </summary>
    internal static void WriteTables()
    {
        var b = new FlatBufferBuilder(256);
        Actor.StartActor(b);
        Actor.AddId(b, 9101);
        Actor.AddActorType(b, EnumActorType.HERO);
        Actor.AddArmyType(b, 9102);
        Actor.AddArmyNum(b, 10);
        Actor.AddHeroAttackType(b, EnumHeroAttackType.Melee);
        Actor.AddIcon(b, StructCommonResource.CreateStructCommonResource(b, 9, 9101));
        Actor.AddRadius(b, 1);
        Actor.AddAttackInterval(b, 1f);
        Actor.AddBulletOffset(b, StructBulletPos.CreateStructBulletPos(b, 0f, 1f, 0f));
        Actor.AddHitOffset(b, StructBulletPos.CreateStructBulletPos(b, 0f, 1f, 0f));
        var hero = Actor.EndActor(b);
        Actor.StartActor(b);
        Actor.AddId(b, 9102);
        Actor.AddActorType(b, EnumActorType.NORMAL);
        Actor.AddRadius(b, 1);
        Actor.AddAttackInterval(b, 1f);
        Actor.AddBulletOffset(b, StructBulletPos.CreateStructBulletPos(b, 0f, 1f, 0f));
        Actor.AddHitOffset(b, StructBulletPos.CreateStructBulletPos(b, 0f, 1f, 0f));
        var army = Actor.EndActor(b);
        ActorRefData.FinishActorRefDataBuffer(b, ActorRefData.CreateActorRefData(b, ActorRefData.CreateActorsVector(b, new[] { hero, army })));
        Write("Actor.bytes", b);

        b = new FlatBufferBuilder(256);
        var active = ActorLvl.CreateActiveSkillIdVector(b, new[] { 9132 });
        ActorLvl.StartActorLvl(b);
        ActorLvl.AddId(b, 9101);
        ActorLvl.AddActiveSkillId(b, active);
        ActorLvl.AddAnger(b, 100);
        ActorLvl.AddTroops(b, 10);
        ActorLvl.AddGrowTroops(b, 5);
        ActorLvl.AddHeroPhyAtk(b, 50);
        ActorLvl.AddHeroGrowPhyAtk(b, 10);
        ActorLvl.AddHeroPhyDef(b, 10);
        ActorLvl.AddMoveSpeed(b, 2);
        ActorLvl.AddPercisionValue(b, 10000);
        ActorLvl.AddAttackSkillId(b, 9131);
        ActorLvl.AddAiId(b, 9151);
        ActorLvl.AddDefenceAiId(b, 9151);
        ActorLvl.AddModel(b, StructCommonResource.CreateStructCommonResource(b, 1, 1));
        var heroLvl = ActorLvl.EndActorLvl(b);
        ActorLvl.StartActorLvl(b);
        ActorLvl.AddId(b, 9102);
        ActorLvl.AddSoldierHp(b, 100);
        ActorLvl.AddSoldierGrowHP(b, 10);
        ActorLvl.AddSoldierPhyAtk(b, 20);
        ActorLvl.AddSoldierGrowPhyAtk(b, 5);
        ActorLvl.AddSoldierPhyDef(b, 5);
        ActorLvl.AddModel(b, StructCommonResource.CreateStructCommonResource(b, 1, 1));
        var armyLvl = ActorLvl.EndActorLvl(b);
        ActorLvlRefData.FinishActorLvlRefDataBuffer(b, ActorLvlRefData.CreateActorLvlRefData(b, ActorLvlRefData.CreateActorLvlsVector(b, new[] { heroLvl, armyLvl })));
        Write("ActorLvl.bytes", b);

        b = new FlatBufferBuilder(256);
        var weak = Monster.CreateMonster(b, 9111, 9101, 1);
        var strong = Monster.CreateMonster(b, 9112, 9101, 20);
        MonsterRefData.FinishMonsterRefDataBuffer(b, MonsterRefData.CreateMonsterRefData(b, MonsterRefData.CreateMonstersVector(b, new[] { weak, strong })));
        Write("Monster.bytes", b);

        b = new FlatBufferBuilder(256);
        var strongTeam = MonsterTeam.CreateMonsterTeam(b, 9121, MonsterTeam.CreateMonsterIdVector(b, new[] { 9112, 9112 }));
        var weakTeam = MonsterTeam.CreateMonsterTeam(b, 9122, MonsterTeam.CreateMonsterIdVector(b, new[] { 9111 }));
        MonsterTeamRefData.FinishMonsterTeamRefDataBuffer(b, MonsterTeamRefData.CreateMonsterTeamRefData(b, MonsterTeamRefData.CreateMonsterTeamsVector(b, new[] { strongTeam, weakTeam })));
        Write("MonsterTeam.bytes", b);

        // The heroes' normal attack (9131): a cast of 0.5 s that hits its target at 0.2 s for 100
        // plus its attack, reaching 2 beyond the two radii; their active skill (9132) the same,
        // for 300, cast in 0.8 s.
        b = new FlatBufferBuilder(256);
        var skills = new[] { (9131, 500, 200, 9141, "DMG:TAR:PHYS|100|10000|0"), (9132, 800, 300, 9142, "DMG:TAR:PHYS|300|10000|0") };
        var levels = skills.Select(k =>
        {
            SkillLevel.StartSkillLevel(b);
            SkillLevel.AddId(b, k.Item1);
            SkillLevel.AddActionTime(b, k.Item2);
            SkillLevel.AddCastDistance(b, 200);
            return SkillLevel.EndSkillLevel(b);
        }).ToArray();
        SkillLevelRefData.FinishSkillLevelRefDataBuffer(b, SkillLevelRefData.CreateSkillLevelRefData(b, SkillLevelRefData.CreateSkillLevelsVector(b, levels)));
        Write("SkillLevel.bytes", b);

        b = new FlatBufferBuilder(256);
        var groups = skills.Select(k =>
        {
            SkillActiveEffectGroup.StartSkillActiveEffectGroup(b);
            SkillActiveEffectGroup.AddId(b, k.Item1);
            SkillActiveEffectGroup.AddTriggerTime(b, k.Item3);
            return SkillActiveEffectGroup.EndSkillActiveEffectGroup(b);
        }).ToArray();
        SkillActiveEffectGroupRefData.FinishSkillActiveEffectGroupRefDataBuffer(b, SkillActiveEffectGroupRefData.CreateSkillActiveEffectGroupRefData(b,
            SkillActiveEffectGroupRefData.CreateSkillActiveEffectGroupsVector(b, groups)));
        Write("SkillActiveEffectGroup.bytes", b);

        b = new FlatBufferBuilder(256);
        var actives = skills.Select(k =>
        {
            var effects = SkillActiveEffect.CreateActiveEffectListVector(b, new[] { k.Item4 });
            SkillActiveEffect.StartSkillActiveEffect(b);
            SkillActiveEffect.AddId(b, k.Item1);
            SkillActiveEffect.AddActiveEffectList(b, effects);
            return SkillActiveEffect.EndSkillActiveEffect(b);
        }).ToArray();
        SkillActiveEffectRefData.FinishSkillActiveEffectRefDataBuffer(b, SkillActiveEffectRefData.CreateSkillActiveEffectRefData(b,
            SkillActiveEffectRefData.CreateSkillActiveEffectsVector(b, actives)));
        Write("SkillActiveEffect.bytes", b);

        b = new FlatBufferBuilder(256);
        var hits = skills.Select(k =>
        {
            var hit = b.CreateString(k.Item5);
            Effect.StartEffect(b);
            Effect.AddId(b, k.Item4);
            Effect.AddRangeType(b, EnumRangeType.SINGLE);
            Effect.AddRangePos(b, EnumRangePos.TAR);
            Effect.AddEffectInfoList(b, hit);
            return Effect.EndEffect(b);
        }).ToArray();
        EffectRefData.FinishEffectRefDataBuffer(b, EffectRefData.CreateEffectRefData(b, EffectRefData.CreateEffectsVector(b, hits)));
        Write("Effect.bytes", b);

        // The heroes' AI: attack the chosen target, walking up to it first; read from its loose
        // file (the game without reference bundles).
        const string script = "<ai><ai_n><action>SPECIAL:DEFAULT_ATK_OK</action></ai_n></ai>";
        string ai = Path.Combine(Application.dataPath, "Resources/Refdata/AI");
        Directory.CreateDirectory(ai);
        File.WriteAllText(Path.Combine(ai, "ai_9151.txt"), script);
    }

    [Fact]
    public void StrongerTeamWinsTheBattleTheControllerRunsAndTheRecordHoldsTheResult()
    {
        EngineHost.Boot();
        WriteTables();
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
