using System.Collections.Generic;
using System.Linq;
using GameServerStandIn;
using SLGGame;
using SLGGame.RefData;
using Xunit;

/// <summary>
/// A hero's equipment on the hero info's equipment page: a new player's pieces (General's initial items, sent at
/// login) are put on by the page's auto wear, one is strengthened in the equipment window its slot opens, paying the
/// EquipUp row's gold, up to twice the lord's level, and taken off there; the artifact page's auto wear puts the artifact on, its skill shown.
/// </summary>
public class EquipmentTests : HeroTestKit
{
    public override void Dispose()
    {
        SLGBasicUIWnd<GUIWndEquipInfo, GUIMonoEquipInfo>.instance.discard();
        SLGBasicUIWnd<GUIWndRuneAttributeView, GUIMonoRuneAttributeView>.instance.discard();
        base.Dispose();
    }

    [Fact]
    public void AHeroPutsOnEquipmentStrengthensAndTakesItOff()
    {
        var (_a, _main) = Start("equiplord");
        GUIWndHeroInfoNEW _info = OpenHeroInfo(_main);
        int _hero = _info.CurHeroData.hero_id;
        Assert.Equal(new[] { 4101, 4104, 4301 }, ItemMgr.instance.equipList.Values.Select(e => e.refID).OrderBy(id => id));
        Tab(_info, HeroInfoTogType.Equipment);
        GUIMonoSubHeroEquip _page = _info.wnd.monoHeroEquip;
        Assert.True(_page.monoEquipHead.goItemExist.activeSelf);
        Assert.False(_page.monoEquipBody.goItemExist.activeSelf);

        // the auto wear puts the free head and weapon on
        WindowTestKit.Press(_page.btnAutoWear);
        WindowTestKit.RunUntil(() => HeroModule.BizHero.GetHeroEquipmentInfo(_hero, EnumEquipSlot.Weapon) != null);
        EquipmentInfo _head = HeroModule.BizHero.GetHeroEquipmentInfo(_hero, EnumEquipSlot.Head);
        Assert.Equal(4101, _head.refID);
        Assert.Equal(_hero, _head.ownerCardId);
        Assert.False(_page.monoEquipHead.goItemExist.activeSelf);

        // the head's slot opens the equipment window on the slot's pieces; the worn head, tapped, is strengthened to
        // level 1 for 100 gold
        WindowTestKit.Press(_page.monoEquipHead.btnClick);
        GUIWndEquipInfo _equip = SLGBasicUIWnd<GUIWndEquipInfo, GUIMonoEquipInfo>.instance;
        Assert.True(_equip.isShow);
        List<GUIMonoEquipInfoItem> _pieces = WindowTestKit.ShownCopies(_equip.wnd.monoEquipGrid.itemTemplate);
        Assert.Single(_pieces);
        WindowTestKit.Press(_pieces[0].btnSelect);
        int _power = _info.CurHeroData.FightPower;
        WindowTestKit.Press(_equip.wnd.btnCostStrengthen);
        WindowTestKit.RunUntil(() => ItemMgr.instance.equipList[_head.sid].level == 1);
        Assert.Equal(110f, ItemMgr.instance.equipList[_head.sid].attrDic[EnumAttribute.hp]);
        // the hero's power rises with the head's hp
        Assert.True(_info.CurHeroData.FightPower > _power, _power + " -> " + _info.CurHeroData.FightPower);
        Assert.Equal(900, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Gold));
        // level 2 (200 gold) is the highest for a lord of level 1: a third strengthen is refused
        WindowTestKit.Press(_equip.wnd.btnCostStrengthen);
        WindowTestKit.RunUntil(() => ItemMgr.instance.equipList[_head.sid].level == 2);
        WindowTestKit.Press(_equip.wnd.btnCostStrengthen);
        Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("EquipTemporarilyMaxLevel"), GUIWndTipMessage.instance.wnd.txtContent.text);
        Assert.Equal(700, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Gold));

        // and takes it off
        WindowTestKit.Press(_equip.wnd.btnTakeOff);
        WindowTestKit.RunUntil(() => HeroModule.BizHero.GetHeroEquipmentInfo(_hero, EnumEquipSlot.Head) == null);
        Assert.Equal(0, ItemMgr.instance.equipList[_head.sid].ownerCardId);
        lock (host.world)
        {
            Dictionary<long, PlayerEquip> _saved = host.gameServer.equipmentOf(_a);
            Assert.Equal(0, _saved[_head.sid].owner);
            Assert.Equal(2, _saved[_head.sid].level);
            Assert.Equal(_hero, _saved.Values.Single(e => e.refId == 4104).owner);
        }

        WindowTestKit.Press(_equip.wnd.btnClose);
        Tab(_info, HeroInfoTogType.Artifact);
        GUIMonoSubHeroArtifact _artifactPage = _info.wnd.monoHeroArtifact;
        Assert.True(_artifactPage.btnAutoWear.activeSelf);
        WindowTestKit.Press(_artifactPage.btnAutoWear);
        WindowTestKit.RunUntil(() => HeroModule.BizHero.GetHeroArtifactInfo(_hero) != null);
        Assert.Equal(4301, HeroModule.BizHero.GetHeroArtifactInfo(_hero).refID);
        Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("SkillDes_9132"), _artifactPage.txtSkillDesc.text);
        Assert.False(_artifactPage.btnAutoWear.activeSelf);
        NoFaults();
    }
}
