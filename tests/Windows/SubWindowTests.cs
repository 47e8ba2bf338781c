using System;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using Xunit;

/// <summary>
/// A window's sub-windows: the military rank window, opened as the player detail's rank button opens it, shows one
/// card per rank from the player's own; each card is a sub-window whose constructor makes its reward slot lists
/// and whose init fills them, and a card shows its rank and hides the reward slots its rank does not use.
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
    public void RankCardsShowTheirRanksAndHideTheRewardSlotsTheirRanksDoNotUse()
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
            Assert.All(_card.dayRewards, x => Assert.False(x.gameObject.activeSelf));
            Assert.All(_card.compassRewards, x => Assert.False(x.gameObject.activeSelf));
            Assert.False(_card.rewardLabelGo.activeSelf);
        }

        WindowTestKit.Press(_mono.closeBtn);
        Assert.False(GUIWndMilitaryRank.instance.isShow);
    }
}
