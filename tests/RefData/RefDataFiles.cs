// The ref data files the game ships in src/StreamingAssets/refdata, each built with its table's
// generated FlatBuffers builders from the values written here. RefDataTests checks the shipped
// files against these values; run the tests with REFDATA_WRITE=1 to write the files anew.
using System;
using Google.FlatBuffers;
using SLGGame.RefData;

public static class RefDataFiles
{
    public static readonly (string file, Func<byte[]> build)[] Shipped =
    {
        ("General.bytes", BuildGeneral),
        ("Sfx.bytes", BuildSfx),
    };

    /// <summary>General.bytes: the game-wide settings (one table, no rows).</summary>
    static byte[] BuildGeneral()
    {
        var b = new FlatBufferBuilder(1024);
        General.StartGeneral(b);
        General.AddWorldMapLoadRadius(b, 10);
        General.AddMarchInitialSpeed(b, 1f);
        General.AddGuildNameMin(b, 3);
        General.AddGuildNameMax(b, 16);
        General.AddGuildCodeMin(b, 3);
        General.AddGuildCodeMax(b, 3);
        General.AddMailTitleLimit(b, 30);
        General.AddMailCharacterLimit(b, 500);
        General.AddBookMarksLimit(b, 50);
        General.AddWorldChatLevel(b, 5);
        General.AddWorldChatTime(b, 10);
        // The battle's rules: rage, the damage formula, the wounded share, the time limit.
        General.AddHeroAngerMaxValue(b, 100);
        General.AddAddAngerByHPPercent(b, 10);
        General.AddAddAngerByHPPercentValue(b, 5);
        General.AddDamageCorrectionParameter(b, 1f);
        General.AddForceSlopeParameter(b, 0.01f);
        General.AddForceDisplacementParameter(b, 1f);
        General.AddForceIndexParameter(b, 1f);
        General.AddWoundedSoldiersPercent(b, 0.3f);
        General.AddDungeonBattleTime(b, 90);
        // The flash a hero's skill cast shows (Sfx.bytes); the frames of the heroes' portraits by quality.
        General.AddHeroSkilllFlashSfx(b, 1001);
        General.AddHeroFrameGreen(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 11));
        General.AddHeroFrameBlue(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 12));
        General.AddHeroFramePurple(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 13));
        General.AddHeroFrameOrange(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 14));
        General.AddHeroFrameRed(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 15));
        General.AddHeroFrameGold(b, StructGuildFlag.CreateStructGuildFlag(b, 8, 16));
        General.FinishGeneralBuffer(b, General.EndGeneral(b));
        return b.SizedByteArray();
    }

    /// <summary>Sfx.bytes: the battle's effects every battle preloads, the hero skill flash (1001) and
    /// the commanders' skill effect (900001).</summary>
    static byte[] BuildSfx()
    {
        var b = new FlatBufferBuilder(128);
        Offset<Sfx> sfx(int _id, int _subId)
        {
            Sfx.StartSfx(b);
            Sfx.AddId(b, _id);
            Sfx.AddMaxCacheCount(b, 5);
            Sfx.AddSfxIndex(b, StructCommonResource.CreateStructCommonResource(b, 6000, _subId));
            Sfx.AddDuration(b, 1000);
            return Sfx.EndSfx(b);
        }
        var rows = new[] { sfx(1001, 1), sfx(900001, 2) };
        SfxRefData.FinishSfxRefDataBuffer(b, SfxRefData.CreateSfxRefData(b, SfxRefData.CreateSfxsVector(b, rows)));
        return b.SizedByteArray();
    }
}
