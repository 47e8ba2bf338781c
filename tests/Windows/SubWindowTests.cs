using System;
using System.Linq;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

/// <summary>
/// A window's sub-windows: the military rank window, opened as the player detail's rank button opens it, shows one
/// card per rank from the player's own; each card is a sub-window whose constructor makes its reward slot lists
/// and whose init fills them, and a card shows its rank, its bonuses and rewards, hiding the slots its rank does not use;
/// its promotion button shows the promotion reward.
/// </summary>
public class SubWindowTests : IDisposable
{
    public SubWindowTests()
    {
        EngineHost.Reset();
        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
    }

    public void Dispose()
    {
        GUIWndMilitaryRank.instance.discard();
        EngineHost.Reset();
    }

    [Fact]
    public void RankCardsShowTheirRanksBonusesAndRewards()
    {
        GUIWndMilitaryRank.instance.showWnd();

        GUIMonoMilitaryRank _mono = GUIWndMilitaryRank.instance.wnd;
        Assert.True(GUIWndMilitaryRank.instance.isShow);
        int _level = Singleton<CharacterMgr>.instance.PlayerLevel;
        Assert.Equal(8, _mono.rankItem.Count);
        for (int i = 0; i < _mono.rankItem.Count; i++)
        {
            GUIMonoMilitaryRankItem _card = _mono.rankItem[i];
            Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("MilitaryRank_" + (i + 1)), _card.titleTxt.text);
            int _need = (i + 1) * 5;
            Assert.Equal(_level < _need ? DmConstant.DmColorStringRed + _level + DmConstant.DmColorEnd + "/" + _need : _level + "/" + _need, _card.levelRequireTxt.text);
            // its bonuses (attack and defence, 1% a rank), its daily reward (1000 wood a rank) and promotion reward, the other slots hidden
            Assert.Equal(new[] { true, true, false }, _card.buffGoArray.Take(3).Select(x => x.activeSelf));
            Assert.Equal((SLGLanguageSqlite.instance.GetLanguage("HeroPhyAtk"), (i + 1) + "%"), (_card.buffNameArray[0].text, _card.buffValueArray[0].text));
            Assert.Equal(new[] { true, false }, _card.dayRewards.Take(2).Select(x => x.gameObject.activeSelf));
            Assert.Equal(new[] { true, false }, _card.compassRewards.Take(2).Select(x => x.gameObject.activeSelf));
            Assert.True(_card.rewardLabelGo.activeSelf);
        }
        // the first card's promotion button (a rank not yet reached) shows its reward's popup
        Assert.False(_mono.rankItem[0].compassRewardGo.activeSelf);
        WindowTestKit.Press(_mono.rankItem[0].compassBtn);
        Assert.True(_mono.rankItem[0].compassRewardGo.activeSelf);

        WindowTestKit.Press(_mono.closeBtn);
        Assert.False(GUIWndMilitaryRank.instance.isShow);
    }
}
