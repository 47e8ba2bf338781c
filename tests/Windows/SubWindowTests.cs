using System;
using System.IO;
using Google.FlatBuffers;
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
    private static readonly string s_table = Path.Combine(Application.streamingAssetsPath, CLRefDataModule.RefDataFolder, "MilitaryRankDoc.bytes");

    public SubWindowTests()
    {
        EngineHost.Reset();
        // ranks 1..9, none with daily or promotion rewards
        FlatBufferBuilder _b = new FlatBufferBuilder(1024);
        Offset<MilitaryRankDoc>[] _ranks = new Offset<MilitaryRankDoc>[9];
        for (int i = 0; i < _ranks.Length; i++)
        {
            StringOffset _name = _b.CreateString("rank_" + (i + 1));
            MilitaryRankDoc.StartMilitaryRankIconVector(_b, 1);
            StructCommonResource.CreateStructCommonResource(_b, 40, i + 1);
            VectorOffset _icon = _b.EndVector();
            MilitaryRankDoc.StartMilitaryRankIconNumberVector(_b, 1);
            StructCommonResource.CreateStructCommonResource(_b, 41, i + 1);
            VectorOffset _number = _b.EndVector();
            _ranks[i] = MilitaryRankDoc.CreateMilitaryRankDoc(_b, id: i + 1, rankNameOffset: _name, militaryRankIconOffset: _icon,
                militaryRankIconNumberOffset: _number, playerLv: (i + 1) * 5, feats: (i + 1) * 100);
        }
        MilitaryRankDocRefData.FinishMilitaryRankDocRefDataBuffer(_b, MilitaryRankDocRefData.CreateMilitaryRankDocRefData(_b, MilitaryRankDocRefData.CreateMilitaryRankDocsVector(_b, _ranks)));
        Directory.CreateDirectory(Path.GetDirectoryName(s_table));
        File.WriteAllBytes(s_table, _b.SizedByteArray());

        EngineHost.Boot();
        CLRefDataModule.LoadRefData(() => CLRefDataModule.Init(null));
    }

    public void Dispose()
    {
        GUIWndMilitaryRank.instance.discard();
        File.Delete(s_table);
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
            Assert.Equal(SLGLanguageSqlite.instance.GetLanguage("rank_" + (i + 1)), _card.titleTxt.text);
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
