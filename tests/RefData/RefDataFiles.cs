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
        General.FinishGeneralBuffer(b, General.EndGeneral(b));
        return b.SizedByteArray();
    }
}
