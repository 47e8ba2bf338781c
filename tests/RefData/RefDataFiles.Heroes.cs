// The heroes' and the battle's tables: the heroes a new player gets and the soldiers they
// lead, their levels and stars, the monsters and their teams, the skills, effects and buffs of a battle,
// the team halos, and the first chapter's levels.
using System.Linq;
using Google.FlatBuffers;
using SLGGame.RefData;

public static partial class RefDataFiles
{
    /// <summary>
    /// Actor.bytes: heroes 9101 and 9104 (melee, a new player's: General's PlayerInitial) lead soldiers
    /// 9102; the monsters are hero 9101 and the archer 9105 at their levels; 9103 is the magic barracks' soldier, a witch;
    /// 2011–2014 the barracks' dwarf, raider, wing and archer; 9106–9109 the ordnance's apparatuses (ArmyApparatus kinds 1–4);
    /// 9110 the wall's tower.
    /// </summary>
    static byte[] BuildActor()
    {
        var b = new FlatBufferBuilder(512);
        Offset<Actor> hero(int _id, EnumActorCampType _camp, EnumHeroQuality _quality, EnumHeroAttackType _attack = EnumHeroAttackType.Melee)
        {
            StringOffset name = b.CreateString("ActorName_" + _id);
            Actor.StartActor(b);
            Actor.AddId(b, _id);
            Actor.AddName(b, name);
            Actor.AddActorType(b, EnumActorType.HERO);
            Actor.AddActorCampType(b, _camp);
            Actor.AddHeroQuality(b, _quality);
            Actor.AddArmyType(b, 9102);
            Actor.AddArmyNum(b, 10);
            Actor.AddHeroAttackType(b, _attack);
            Actor.AddIcon(b, StructCommonResource.CreateStructCommonResource(b, 9, _id));
            Actor.AddRadius(b, 1);
            Actor.AddAttackInterval(b, 1f);
            Actor.AddBulletOffset(b, StructBulletPos.CreateStructBulletPos(b, 0f, 1f, 0f));
            Actor.AddHitOffset(b, StructBulletPos.CreateStructBulletPos(b, 0f, 1f, 0f));
            return Actor.EndActor(b);
        }
        var first = hero(9101, EnumActorCampType.History, EnumHeroQuality.blue);
        var second = hero(9104, EnumActorCampType.Myth, EnumHeroQuality.purple);
        var archer = hero(9105, EnumActorCampType.Fantasy, EnumHeroQuality.blue, EnumHeroAttackType.Ranged);
        Offset<Actor> soldier(int _id, EnumArmyKindType _kind)
        {
            StringOffset soldierName = b.CreateString("ActorName_" + _id);
            Actor.StartActor(b);
            Actor.AddId(b, _id);
            Actor.AddName(b, soldierName);
            Actor.AddActorType(b, EnumActorType.NORMAL);
            Actor.AddHeroQuality(b, EnumHeroQuality.green);
            Actor.AddArmyKindtype(b, _kind);
            Actor.AddIcon(b, StructCommonResource.CreateStructCommonResource(b, 9, _id));
            Actor.AddRadius(b, 1);
            Actor.AddAttackInterval(b, 1f);
            Actor.AddBulletOffset(b, StructBulletPos.CreateStructBulletPos(b, 0f, 1f, 0f));
            Actor.AddHitOffset(b, StructBulletPos.CreateStructBulletPos(b, 0f, 1f, 0f));
            return Actor.EndActor(b);
        }
        var army = soldier(9102, EnumArmyKindType.None);
        var magicArmy = soldier(9103, EnumArmyKindType.Witch);
        var kinds = new[] { soldier(2011, EnumArmyKindType.Dwarf), soldier(2012, EnumArmyKindType.Raider), soldier(2013, EnumArmyKindType.Wing), soldier(2014, EnumArmyKindType.Archer) };
        var apparatuses = Enumerable.Range(1, 4).Select(kind =>
        {
            StringOffset appName = b.CreateString("Apparatus_Name_" + kind);
            Actor.StartActor(b);
            Actor.AddId(b, 9105 + kind);
            Actor.AddName(b, appName);
            Actor.AddActorType(b, EnumActorType.APPARATUS);
            Actor.AddIcon(b, StructCommonResource.CreateStructCommonResource(b, 9, 9105 + kind));
            return Actor.EndActor(b);
        }).ToArray();
        // (citymisc) the wall's tower (General's BartizanActorIdList)
        StringOffset towerName = b.CreateString("ActorName_9110");
        Actor.StartActor(b);
        Actor.AddId(b, 9110);
        Actor.AddName(b, towerName);
        Actor.AddActorType(b, EnumActorType.TOWER);
        var tower = Actor.EndActor(b);
        ActorRefData.FinishActorRefDataBuffer(b, ActorRefData.CreateActorRefData(b, ActorRefData.CreateActorsVector(b, new[] { first, army, second, archer, magicArmy }.Concat(kinds).Concat(apparatuses).Append(tower).ToArray())));
        return b.SizedByteArray();
    }

    /// <summary>
    /// ActorLvl.bytes: the heroes start with full rage for their active skill 9132 (at each star) and attack with 9131
    /// (the archer with 9133, its arrows), AI 9151; their passives 9191 and 9192 (StratocracySkill), their fates
    /// (FateDoc: 9101 in both, 9104 in the first, the archer in the second); their soldiers 9102. Their strength,
    /// intellect, physique and charm (the attribute details, a visit's hero).
    /// </summary>
    static byte[] BuildActorLvl()
    {
        var b = new FlatBufferBuilder(512);
        Offset<ActorLvl> hero(int _id, int[] _fates, int[] _attributes, int _attack = 9131)
        {
            var active = ActorLvl.CreateActiveSkillIdVector(b, new[] { 9132, 9132, 9132 });
            var passives = ActorLvl.CreateStratocracySkillListVector(b, new[] { 9191, 9192 });
            var fates = ActorLvl.CreateFateIdVector(b, _fates);
            ActorLvl.StartActorLvl(b);
            ActorLvl.AddId(b, _id);
            ActorLvl.AddActiveSkillId(b, active);
            ActorLvl.AddStratocracySkillList(b, passives);
            ActorLvl.AddFateId(b, fates);
            ActorLvl.AddAnger(b, 100);
            ActorLvl.AddStrength(b, _attributes[0]);
            ActorLvl.AddIntellect(b, _attributes[1]);
            ActorLvl.AddPhysique(b, _attributes[2]);
            ActorLvl.AddCharm(b, _attributes[3]);
            ActorLvl.AddTroops(b, 10);
            ActorLvl.AddGrowTroops(b, 5);
            ActorLvl.AddHeroPhyAtk(b, 50);
            ActorLvl.AddHeroGrowPhyAtk(b, 10);
            ActorLvl.AddHeroPhyDef(b, 10);
            ActorLvl.AddMoveSpeed(b, 2);
            ActorLvl.AddPercisionValue(b, 10000);
            ActorLvl.AddAttackSkillId(b, _attack);
            ActorLvl.AddAiId(b, 9151);
            ActorLvl.AddDefenceAiId(b, 9151);
            ActorLvl.AddModel(b, StructCommonResource.CreateStructCommonResource(b, 1, 1));
            return ActorLvl.EndActorLvl(b);
        }
        var first = hero(9101, new[] { 1, 2 }, new[] { 60, 40, 55, 45 });
        var second = hero(9104, new[] { 1 }, new[] { 50, 70, 45, 60 });
        var archer = hero(9105, new[] { 2 }, new[] { 45, 35, 40, 30 }, 9133);
        ActorLvl.StartActorLvl(b);
        ActorLvl.AddId(b, 9102);
        ActorLvl.AddSoldierHp(b, 100);
        ActorLvl.AddSoldierGrowHP(b, 10);
        ActorLvl.AddSoldierPhyAtk(b, 20);
        ActorLvl.AddSoldierGrowPhyAtk(b, 5);
        ActorLvl.AddSoldierPhyDef(b, 5);
        ActorLvl.AddModel(b, StructCommonResource.CreateStructCommonResource(b, 1, 1));
        var army = ActorLvl.EndActorLvl(b);
        ActorLvlRefData.FinishActorLvlRefDataBuffer(b, ActorLvlRefData.CreateActorLvlRefData(b, ActorLvlRefData.CreateActorLvlsVector(b, new[] { first, army, second, archer })));
        return b.SizedByteArray();
    }

    /// <summary>
    /// HeroStar.bytes: the heroes (9101, 9104 and the archer 9105) at stars 0 to 2 (id hero * 100 + star): star n costs
    /// n of the hero's cards (item id the hero's) and 500 * n gold (item 2), and adds crit, precision, crit resistance,
    /// dodge, rage and troops.
    /// </summary>
    static byte[] BuildHeroStar()
    {
        var b = new FlatBufferBuilder(512);
        var rows = new[] { 9101, 9104, 9105 }.SelectMany(hero => Enumerable.Range(0, 3).Select(star =>
        {
            HeroStar.StartStarCostVector(b, star > 0 ? 2 : 0);
            if (star > 0)
            {
                StructCostMaterialList.CreateStructCostMaterialList(b, 2, 500 * star);
                StructCostMaterialList.CreateStructCostMaterialList(b, hero, star);
            }
            VectorOffset cost = b.EndVector();
            return HeroStar.CreateHeroStar(b, id: hero * 100 + star, starLv: star, starCostOffset: cost, critValue: 100 * star, percisionValue: 50 * star,
                critResistValue: 50 * star, dodgeValue: 50 * star, anger: 5 * star, troops: 5 * star);
        })).ToArray();
        HeroStarRefData.FinishHeroStarRefDataBuffer(b, HeroStarRefData.CreateHeroStarRefData(b, HeroStarRefData.CreateHeroStarsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// HeroRuneStage.bytes: the rune stages of the heroes (role type 0: id stage), up to General's CurrentMaxHeroRank 2:
    /// each stage's five runes (3801 to 3805), the hero level and gold its upgrade asks, its bonus.
    /// </summary>
    static byte[] BuildHeroRuneStage()
    {
        var b = new FlatBufferBuilder(256);
        var rows = Enumerable.Range(1, 2).Select(stage =>
        {
            var runes = HeroRuneStage.CreateRankTalListVector(b, Enumerable.Range(3801, 5).ToArray());
            HeroRuneStage.StartAttributeTypeVector(b, 1);
            StructAttributeType.CreateStructAttributeType(b, EnumAttribute.heroPhyAtk, 20 * stage);
            VectorOffset bonus = b.EndVector();
            return HeroRuneStage.CreateHeroRuneStage(b, id: stage, attributeTypeOffset: bonus, costGold: 300 * stage, heroLevelLimit: stage + 1,
                iconOffset: Icon(b, 9, 3800 + stage), nameOffset: b.CreateString("RuneStage_" + stage), rankTalListOffset: runes);
        }).ToArray();
        HeroRuneStageRefData.FinishHeroRuneStageRefDataBuffer(b, HeroRuneStageRefData.CreateHeroRuneStageRefData(b, HeroRuneStageRefData.CreateHeroRuneStagesVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>HeroRune.bytes: the runes 3801 to 3805 (their item ids), each adding hp.</summary>
    static byte[] BuildHeroRune()
    {
        var b = new FlatBufferBuilder(256);
        var rows = Enumerable.Range(3801, 5).Select(id =>
        {
            HeroRune.StartAttributeTypeVector(b, 1);
            StructAttributeType.CreateStructAttributeType(b, EnumAttribute.hp, 50);
            VectorOffset attr = b.EndVector();
            return HeroRune.CreateHeroRune(b, id: id, attributeTypeOffset: attr, iconOffset: Icon(b, 9, id));
        }).ToArray();
        HeroRuneRefData.FinishHeroRuneRefDataBuffer(b, HeroRuneRefData.CreateHeroRuneRefData(b, HeroRuneRefData.CreateHeroRunesVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// StratocracySkill.bytes: the heroes' passives 9191 and 9192 (unlocked at rune stages 0 and 1, General's
    /// StratocracySkillLimitByRank), levelled by the star (PassiveSkillDoc).
    /// </summary>
    static byte[] BuildStratocracySkill()
    {
        var b = new FlatBufferBuilder(256);
        var rows = new[] { 9191, 9192 }.Select(id => StratocracySkill.CreateStratocracySkill(b, id: id, scienceIconOffset: Icon(b, 16, id),
            scienceIntroduceOffset: b.CreateString("StratocracySkillDes_" + id), scienceLvLimt: 3, scienceNameOffset: b.CreateString("StratocracySkill_" + id),
            sciencePlusType: EnumSciencePlusType.PassiveSkill)).ToArray();
        StratocracySkillRefData.FinishStratocracySkillRefDataBuffer(b, StratocracySkillRefData.CreateStratocracySkillRefData(b, StratocracySkillRefData.CreateStratocracySkillsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// PassiveSkillDoc.bytes: the passives at levels 1 to 3 (id passive * 100 + level, the level the star + 1): a share of the soldiers' hp;
    /// the sciences', talents' and city sciences' levels (StudyEffectRows);
    /// the bartizan science's levels 1 to 5 (id science * 100 + level): 5% of the wall's durability a level.
    /// the fates' and the kingdom titles' effects (EffectPassiveRows).
    /// </summary>
    static byte[] BuildPassiveSkillDoc()
    {
        var b = new FlatBufferBuilder(256);
        var rows = new[] { (9191, EnumPassiveEffectType.ArcherSoldierHp), (9192, EnumPassiveEffectType.DwarfSoldierHp) }.SelectMany(p => Enumerable.Range(1, 3)
            .Select(level => PassiveSkillDoc.CreatePassiveSkillDoc(b, id: p.Item1 * 100 + level, buffValueType: EnumBuffValueType.Percent, skillType: (int)p.Item2,
                value: 500 * level)))
            .Concat(Enumerable.Range(1, 5).Select(level => PassiveSkillDoc.CreatePassiveSkillDoc(b, id: 601100 + level, buffValueType: EnumBuffValueType.Percent,
                skillType: (int)EnumPassiveEffectType.WallDur, value: 500 * level))).Concat(StudyEffectRows(b)).Concat(EffectPassiveRows(b)).ToArray();
        PassiveSkillDocRefData.FinishPassiveSkillDocRefDataBuffer(b, PassiveSkillDocRefData.CreatePassiveSkillDocRefData(b, PassiveSkillDocRefData.CreatePassiveSkillDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// PowerCalculateWeightDoc.bytes: the weight of each attribute a hero carries in its power (keyed by the attribute; the
    /// same for heroes of physical and magic armies): its level's and stars' attributes, its equipment's, runes' and
    /// soldiers', its castle job's; type 1 adds to the base, the rest (the shares) raise it by General's PowerCalK.
    /// Movement, ranges, model scale, quality and skill level weigh nothing.
    /// </summary>
    static byte[] BuildPowerCalculateWeightDoc()
    {
        var b = new FlatBufferBuilder(512);
        var baseWeights = new (EnumAttribute attr, float weight)[]
        {
            (EnumAttribute.strength, 2), (EnumAttribute.intellect, 2), (EnumAttribute.physique, 2), (EnumAttribute.politics, 2), (EnumAttribute.charm, 2),
            (EnumAttribute.troops, 10), (EnumAttribute.heroPhyAtk, 2), (EnumAttribute.heroMagAtk, 2), (EnumAttribute.heroPhyDef, 2), (EnumAttribute.heroMagDef, 2),
            (EnumAttribute.hp, 0.2f), (EnumAttribute.anger, 0.5f), (EnumAttribute.soldierHp, 0.2f), (EnumAttribute.soldierPhyAtk, 1), (EnumAttribute.soldierMagAtk, 1),
            (EnumAttribute.soldierPhyDef, 1), (EnumAttribute.soldierMagDef, 1),
        };
        var shares = Enumerable.Range((int)EnumAttribute.dodgeValue, EnumAttribute.leechPer - EnumAttribute.dodgeValue + 1).Select(a => (EnumAttribute)a)
            .Append(EnumAttribute.magicRestraintBounus);
        var rows = baseWeights.Select(w => PowerCalculateWeightDoc.CreatePowerCalculateWeightDoc(b, (int)w.attr, 1, w.weight, w.weight))
            .Concat(shares.Select(a => PowerCalculateWeightDoc.CreatePowerCalculateWeightDoc(b, (int)a, 2, 1, 1))).ToArray();
        PowerCalculateWeightDocRefData.FinishPowerCalculateWeightDocRefDataBuffer(b, PowerCalculateWeightDocRefData.CreatePowerCalculateWeightDocRefData(b,
            PowerCalculateWeightDocRefData.CreatePowerCalculateWeightDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// The effects of the fates and the kingdom titles, as the heroes' passives (SciencePlusType PassiveSkill), ids 500000 on: the fates'
    /// 500001 (the heroes' attack +5%) and 500002 (their defence +5%); the titles' 500101 (the king's: attack +10%), 500102 (attack +5%),
    /// 500103 (defence +5%) and 500104 (the bad title's: defence -5%).
    /// </summary>
    static Offset<PassiveSkillDoc>[] EffectPassiveRows(FlatBufferBuilder b)
    {
        return new[] { (500001, EnumPassiveEffectType.HeroPhyAtk, 500), (500002, EnumPassiveEffectType.HeroPhyDef, 500), (500101, EnumPassiveEffectType.HeroPhyAtk, 1000),
            (500102, EnumPassiveEffectType.HeroPhyAtk, 500), (500103, EnumPassiveEffectType.HeroPhyDef, 500), (500104, EnumPassiveEffectType.HeroPhyDef, -500) }
            .Select(p => PassiveSkillDoc.CreatePassiveSkillDoc(b, id: p.Item1, buffValueType: EnumBuffValueType.Percent, skillType: (int)p.Item2, value: p.Item3)).ToArray();
    }

    /// <summary>FateDoc.bytes: the fates of two heroes: 1 (9101 and 9104), 2 (9101 and the archer 9105); their effects (PassiveSkillDoc 500001, 500002).</summary>
    static byte[] BuildFateDoc()
    {
        var b = new FlatBufferBuilder(128);
        var rows = new[] { (1, new[] { 9101, 9104 }), (2, new[] { 9101, 9105 }) }.Select(f => FateDoc.CreateFateDoc(b, id: f.Item1,
            fateNameOffset: b.CreateString("Fate_" + f.Item1), heroIdOffset: FateDoc.CreateHeroIdVector(b, f.Item2),
            sciencePlusType: EnumSciencePlusType.PassiveSkill, scienceValue: 500000 + f.Item1)).ToArray();
        FateDocRefData.FinishFateDocRefDataBuffer(b, FateDocRefData.CreateFateDocRefData(b, FateDocRefData.CreateFateDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>AltarLibraryDoc.bytes: the altars' pools: 1 (the normal altar's) the archer 9105, 2 (the senior's) the three heroes.</summary>
    static byte[] BuildAltarLibraryDoc()
    {
        var b = new FlatBufferBuilder(128);
        var rows = new[] { (1, new[] { 9105 }), (2, new[] { 9101, 9104, 9105 }) }.Select(l =>
        {
            AltarLibraryDoc.StartItemListVector(b, l.Item2.Length);
            foreach (int card in l.Item2.Reverse())
                StructHeroCard.CreateStructHeroCard(b, card);
            return AltarLibraryDoc.CreateAltarLibraryDoc(b, l.Item1, b.EndVector());
        }).ToArray();
        AltarLibraryDocRefData.FinishAltarLibraryDocRefDataBuffer(b, AltarLibraryDocRefData.CreateAltarLibraryDocRefData(b, AltarLibraryDocRefData.CreateAltarLibraryDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>HeroCard.bytes: the heroes' cards (keyed by the hero; a card's item id is its hero's).</summary>
    static byte[] BuildHeroCard()
    {
        var b = new FlatBufferBuilder(64);
        var rows = new[] { 9101, 9104, 9105 }.Select(hero => HeroCard.CreateHeroCard(b, hero, hero)).ToArray();
        HeroCardRefData.FinishHeroCardRefDataBuffer(b, HeroCardRefData.CreateHeroCardRefData(b, HeroCardRefData.CreateHeroCardsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>HeroCardShard.bytes: the archer's shards (item 19105), ten of which merge into the archer 9105.</summary>
    static byte[] BuildHeroCardShard()
    {
        var b = new FlatBufferBuilder(64);
        var rows = new[] { HeroCardShard.CreateHeroCardShard(b, 19105, 9105, 10) };
        HeroCardShardRefData.FinishHeroCardShardRefDataBuffer(b, HeroCardShardRefData.CreateHeroCardShardRefData(b, HeroCardShardRefData.CreateHeroCardShardsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// SoliderDoc.bytes: soldier 9102, of the barracks, and 9103, of the magic barracks, one load each, a share of one
    /// of their barracks' recruit; each recruited and cured for 1 grain (9103 for 1 iron); the barracks' kinds 2011–2014 as 9102.
    /// The stars of their attack, hp, physical and magic defence: 3, 3, 2, 1 (the witch 3, 2, 1, 3).
    /// </summary>
    static byte[] BuildSoliderDoc()
    {
        var b = new FlatBufferBuilder(256);
        Offset<SoliderDoc> soldier(int _id, EnumBarracksType _barracks, EnumItemType _cost)
        {
            SoliderDoc.StartCruitCostVector(b, 1);
            StructCostMaterialList.CreateStructCostMaterialList(b, (int)_cost, 1);
            VectorOffset cruit = b.EndVector();
            SoliderDoc.StartCureCostVector(b, 1);
            StructCostMaterialList.CreateStructCostMaterialList(b, (int)_cost, 1);
            VectorOffset cure = b.EndVector();
            bool magic = _barracks == EnumBarracksType.MagicBarracks;
            return SoliderDoc.CreateSoliderDoc(b, id: _id, barracksType: _barracks, cruitCostOffset: cruit, cureCostOffset: cure, productPram: 1, weight: 1,
                atkStar: 3, hpStar: magic ? 2 : 3, phyDefStar: magic ? 1 : 2, magDefStar: magic ? 3 : 1);
        }
        var rows = new[] { soldier(9102, EnumBarracksType.Barracks, EnumItemType.Grain), soldier(9103, EnumBarracksType.MagicBarracks, EnumItemType.Iron) }
            .Concat(Enumerable.Range(2011, 4).Select(id => soldier(id, EnumBarracksType.Barracks, EnumItemType.Grain))).ToArray();
        SoliderDocRefData.FinishSoliderDocRefDataBuffer(b, SoliderDocRefData.CreateSoliderDocRefData(b, SoliderDocRefData.CreateSoliderDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>Monster.bytes: monster 9111 is the archer 9105 at level 1, 9112 hero 9101 at level 20.</summary>
    static byte[] BuildMonster()
    {
        var b = new FlatBufferBuilder(64);
        var rows = new[] { Monster.CreateMonster(b, 9111, 9105, 1), Monster.CreateMonster(b, 9112, 9101, 20) };
        MonsterRefData.FinishMonsterRefDataBuffer(b, MonsterRefData.CreateMonsterRefData(b, MonsterRefData.CreateMonstersVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>MonsterTeam.bytes: team 9121 has two strong monsters, team 9122 one weak one.</summary>
    static byte[] BuildMonsterTeam()
    {
        var b = new FlatBufferBuilder(64);
        var strong = MonsterTeam.CreateMonsterTeam(b, 9121, MonsterTeam.CreateMonsterIdVector(b, new[] { 9112, 9112 }));
        var weak = MonsterTeam.CreateMonsterTeam(b, 9122, MonsterTeam.CreateMonsterIdVector(b, new[] { 9111 }));
        MonsterTeamRefData.FinishMonsterTeamRefDataBuffer(b, MonsterTeamRefData.CreateMonsterTeamRefData(b, MonsterTeamRefData.CreateMonsterTeamsVector(b, new[] { strong, weak })));
        return b.SizedByteArray();
    }

    // The heroes' normal attack (9131): a cast of 0.5 s that hits its target at 0.2 s for 100 plus its
    // attack, reaching 2 beyond the two radii; their active skill (9132) the same, for 300, cast in 0.8 s,
    // and leaves the target bleeding (buff 9181) for 2 s. The archer's attack (9133) looses at 0.2 s an
    // arrow (bullet 9171) that hits as the normal attack, reaching 6.
    static readonly (int id, int actionTime, int triggerTime, int effect, string hit, int distance, int bullet)[] s_skills =
    {
        (9131, 500, 200, 9141, "DMG:TAR:PHYS|100|10000|0", 200, 0), (9132, 800, 300, 9142, "DMG:TAR:PHYS|300|10000|0;ADD_BUF:TAR:9181|2000", 200, 0),
        (9133, 500, 200, 9141, null, 600, 9171),
    };

    /// <summary>
    /// SkillLevel.bytes: the heroes' skills, at level 1: name, text (also its growth text, which the skill's details list by level) and icon (sheet 16) as
    /// the skill page shows them; the astrologies' levels, as their research window and the apparatus info's rows show them.
    /// </summary>
    static byte[] BuildSkillLevel()
    {
        var b = new FlatBufferBuilder(256);
        var rows = s_skills.Select(k =>
        {
            StringOffset name = b.CreateString("SkillName_" + k.id), desc = b.CreateString("SkillDes_" + k.id);
            VectorOffset icon = Icon(b, 16, k.id);
            SkillLevel.StartSkillLevel(b);
            SkillLevel.AddId(b, k.id);
            SkillLevel.AddActionTime(b, k.actionTime);
            SkillLevel.AddCastDistance(b, k.distance);
            SkillLevel.AddName(b, name);
            SkillLevel.AddDesc(b, desc);
            SkillLevel.AddGrowthDesc(b, desc);
            SkillLevel.AddIcon(b, icon);
            SkillLevel.AddLevel(b, 1);
            return SkillLevel.EndSkillLevel(b);
        }).ToArray();
        // (effects) the astrologies' levels 1 to 5 (AstrologyDoc's ids, type * 100 + level): their name, their cast's and growth's
        // texts with the damage of the level, 100 a level
        var astrologies = Enumerable.Range(1, 3).SelectMany(type => Enumerable.Range(1, 5).Select(level =>
        {
            StringOffset name = b.CreateString("Astrology_" + type), desc = b.CreateString("AstrologySkillDes"), growth = b.CreateString("AstrologySkillGrowth");
            VectorOffset args = SkillLevel.CreateDescArgsVector(b, new[] { 100f * level });
            SkillLevel.StartSkillLevel(b);
            SkillLevel.AddId(b, type * 100 + level);
            SkillLevel.AddName(b, name);
            SkillLevel.AddDesc(b, desc);
            SkillLevel.AddDescArgs(b, args);
            SkillLevel.AddGrowthDesc(b, growth);
            SkillLevel.AddLevel(b, level);
            return SkillLevel.EndSkillLevel(b);
        }));
        rows = rows.Concat(astrologies).ToArray();
        SkillLevelRefData.FinishSkillLevelRefDataBuffer(b, SkillLevelRefData.CreateSkillLevelRefData(b, SkillLevelRefData.CreateSkillLevelsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>SkillActiveEffectGroup.bytes: when each skill hits.</summary>
    static byte[] BuildSkillActiveEffectGroup()
    {
        var b = new FlatBufferBuilder(128);
        var rows = s_skills.Select(k =>
        {
            SkillActiveEffectGroup.StartSkillActiveEffectGroup(b);
            SkillActiveEffectGroup.AddId(b, k.id);
            SkillActiveEffectGroup.AddTriggerTime(b, k.triggerTime);
            return SkillActiveEffectGroup.EndSkillActiveEffectGroup(b);
        }).ToArray();
        SkillActiveEffectGroupRefData.FinishSkillActiveEffectGroupRefDataBuffer(b, SkillActiveEffectGroupRefData.CreateSkillActiveEffectGroupRefData(b,
            SkillActiveEffectGroupRefData.CreateSkillActiveEffectGroupsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>SkillActiveEffect.bytes: the effect each skill's hit applies.</summary>
    static byte[] BuildSkillActiveEffect()
    {
        var b = new FlatBufferBuilder(128);
        var rows = s_skills.Select(k =>
        {
            var effects = SkillActiveEffect.CreateActiveEffectListVector(b, k.bullet != 0 ? new int[0] : new[] { k.effect });
            SkillActiveEffect.StartSkillActiveEffect(b);
            SkillActiveEffect.AddId(b, k.id);
            SkillActiveEffect.AddActiveEffectList(b, effects);
            SkillActiveEffect.AddBulletId(b, k.bullet);
            return SkillActiveEffect.EndSkillActiveEffect(b);
        }).ToArray();
        SkillActiveEffectRefData.FinishSkillActiveEffectRefDataBuffer(b, SkillActiveEffectRefData.CreateSkillActiveEffectRefData(b,
            SkillActiveEffectRefData.CreateSkillActiveEffectsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>Effect.bytes: the skills' damage to their single target; the bleeding's 20 a tick (9143).</summary>
    static byte[] BuildEffect()
    {
        var b = new FlatBufferBuilder(128);
        var rows = s_skills.Where(k => k.hit != null).Select(k => (effect: k.effect, hit: k.hit)).Append((effect: 9143, hit: "DMG:TAR:PHYS|20|0|0")).Select(k =>
        {
            var hit = b.CreateString(k.hit);
            Effect.StartEffect(b);
            Effect.AddId(b, k.effect);
            Effect.AddRangeType(b, EnumRangeType.SINGLE);
            Effect.AddRangePos(b, EnumRangePos.TAR);
            Effect.AddEffectInfoList(b, hit);
            return Effect.EndEffect(b);
        }).ToArray();
        EffectRefData.FinishEffectRefDataBuffer(b, EffectRefData.CreateEffectRefData(b, EffectRefData.CreateEffectsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// Buff.bytes: the active skill's bleeding 9181, a debuff that deals its effect 9143 every half second
    /// (at most 3 times) while it lasts.
    /// </summary>
    static byte[] BuildBuff()
    {
        var b = new FlatBufferBuilder(64);
        Buff.StartBuff(b);
        Buff.AddId(b, 9181);
        Buff.AddBuffAdditionType(b, EnumBuffAdditionType.DEBUFF);
        Buff.AddBuffType(b, EnumBuffType.Dot);
        Buff.AddIntervalCheckTime(b, 500f);
        Buff.AddIntervalEffect(b, 9143);
        Buff.AddMaxIntervalCount(b, 3);
        var rows = new[] { Buff.EndBuff(b) };
        BuffRefData.FinishBuffRefDataBuffer(b, BuffRefData.CreateBuffRefData(b, BuffRefData.CreateBuffsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>BuffIcon.bytes: the icon a life bar shows over a hero with a debuff.</summary>
    static byte[] BuildBuffIcon()
    {
        var b = new FlatBufferBuilder(64);
        BuffIcon.StartBuffIcon(b);
        BuffIcon.AddId(b, 1);
        BuffIcon.AddBuffIconAdditionType(b, EnumBuffAdditionType.DEBUFF);
        BuffIcon.AddBuffIconIndex(b, StructCommonResource.CreateStructCommonResource(b, 9, 9301));
        var rows = new[] { BuffIcon.EndBuffIcon(b) };
        BuffIconRefData.FinishBuffIconRefDataBuffer(b, BuffIconRefData.CreateBuffIconRefData(b, BuffIconRefData.CreateBuffIconsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>Bullet.bytes: the archer's arrow 9171, flying straight at 20 a second (its effect Sfx 1001), hitting as the normal attack.</summary>
    static byte[] BuildBullet()
    {
        var b = new FlatBufferBuilder(64);
        var rows = new[] { Bullet.CreateBullet(b, id: 9171, activeEffectListOffset: Bullet.CreateActiveEffectListVector(b, new[] { 9141 }),
            bulletType: EnumBulletType.LINE, sfxIdOffset: Bullet.CreateSfxIdVector(b, new[] { 1001 }), speed: 2000) };
        BulletRefData.FinishBulletRefDataBuffer(b, BulletRefData.CreateBulletRefData(b, BulletRefData.CreateBulletsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// HaloDoc.bytes: the halos of three heroes of one camp, a camp each, with their names and texts; their bonus (in hundredths of a
    /// percent): History's attack +5%, Myth's defence +5%, Fantasy's hp +5%.
    /// </summary>
    static byte[] BuildHaloDoc()
    {
        var b = new FlatBufferBuilder(256);
        var camps = new[] { EnumActorCampType.History, EnumActorCampType.Myth, EnumActorCampType.Fantasy };
        var bonuses = new[] { EnumAttribute.heroPhyAtk, EnumAttribute.heroPhyDef, EnumAttribute.hp };
        var rows = camps.Select((camp, i) =>
        {
            StringOffset name = b.CreateString("HaloName_" + (i + 1)), text = b.CreateString("HaloDes_" + (i + 1));
            HaloDoc.StartHaloAttributeVector(b, 1);
            StructAttributeType.CreateStructAttributeType(b, bonuses[i], 500);
            VectorOffset bonus = b.EndVector();
            HaloDoc.StartHaloDoc(b);
            HaloDoc.AddId(b, i + 1);
            HaloDoc.AddHaloName(b, name);
            HaloDoc.AddHaloIntroduce(b, text);
            HaloDoc.AddHaloCamp(b, camp);
            HaloDoc.AddHaloNum(b, 3);
            HaloDoc.AddHaloAttribute(b, bonus);
            HaloDoc.AddHaloIcon(b, StructCommonResource.CreateStructCommonResource(b, 9, 9200 + i + 1));
            return HaloDoc.EndHaloDoc(b);
        }).ToArray();
        HaloDocRefData.FinishHaloDocRefDataBuffer(b, HaloDocRefData.CreateHaloDocRefData(b, HaloDocRefData.CreateHaloDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// LevelDoc.bytes: chapter 1's normal levels. Level 9161 (5 energy) is held by the weak monster team
    /// 9122; its first pass gives 500 wood, then reward 1 each time. Level 9162, after it, by the strong
    /// team 9121.
    /// </summary>
    static byte[] BuildLevelDoc()
    {
        var b = new FlatBufferBuilder(256);
        Offset<LevelDoc> level(int _id, int _num, int _team, int _boss, int _pre, int _firstWood)
        {
            StringOffset name = b.CreateString("LevelName_" + _id), intro = b.CreateString("LevelIntro_" + _id);
            VectorOffset monsters = LevelDoc.CreateMonsterIdsListVector(b, new[] { _team });
            VectorOffset pre = LevelDoc.CreatePreLevelIDVector(b, new[] { _pre });
            LevelDoc.StartFirstRewardVector(b, _firstWood > 0 ? 1 : 0);
            if (_firstWood > 0)
                StructCostMaterialList.CreateStructCostMaterialList(b, (int)EnumItemType.Wood, _firstWood);
            VectorOffset first = b.EndVector();
            return LevelDoc.CreateLevelDoc(b, id: _id, dungeonsType: EnumDungeonsType.Normal, energy: 5, introOffset: intro, levelBoss: _boss,
                levelNum: _num, monsterIdsListOffset: monsters, nameOffset: name, preLevelIDOffset: pre, recommendedTroops: _num * 20,
                reward: 1, sceneChapterId: 1, firstRewardOffset: first);
        }
        var rows = new[] { level(9161, 1, 9122, 9111, 0, 500), level(9162, 2, 9121, 9112, 9161, 0) };
        LevelDocRefData.FinishLevelDocRefDataBuffer(b, LevelDocRefData.CreateLevelDocRefData(b, LevelDocRefData.CreateLevelDocsVector(b, rows)));
        return b.SizedByteArray();
    }

    /// <summary>
    /// ChapterDoc.bytes: chapter 1 (its scene 4-1, its fights in scene 4-2) with its normal levels 9161 and 9162; its
    /// three star boxes (at General's LevelStarReward stars) give NormalReward 1 (500 wood), 2 and 2.
    /// </summary>
    static byte[] BuildChapterDoc()
    {
        var b = new FlatBufferBuilder(128);
        StringOffset name = b.CreateString("ChapterName_1");
        ChapterDoc.StartSceneFightVector(b, 1);
        StructCommonResource.CreateStructCommonResource(b, 4, 2);
        var scenes = b.EndVector();
        var stages = ChapterDoc.CreateNormalStagesVector(b, new[] { 9161, 9162 });
        var boxes = ChapterDoc.CreateChapterNormalRewardVector(b, new[] { 1, 2, 2 });
        ChapterDoc.StartChapterDoc(b);
        ChapterDoc.AddId(b, 1);
        ChapterDoc.AddName(b, name);
        ChapterDoc.AddSceneFight(b, scenes);
        ChapterDoc.AddNormalStages(b, stages);
        ChapterDoc.AddChapterNormalReward(b, boxes);
        ChapterDoc.AddSceneChapter(b, StructCommonResource.CreateStructCommonResource(b, 4, 1));
        var chapter = ChapterDoc.EndChapterDoc(b);
        ChapterDocRefData.FinishChapterDocRefDataBuffer(b, ChapterDocRefData.CreateChapterDocRefData(b, ChapterDocRefData.CreateChapterDocsVector(b, new[] { chapter })));
        return b.SizedByteArray();
    }
}
