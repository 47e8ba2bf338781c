/*
 * Writes slots 363 through 415 of the General parameter table into a FlatBuffers builder, and
 * loads the finished General.bytes table for the game at run time. On the build side, vectors and
 * strings are created first with the Create or Start helpers, because nothing else can be written
 * while a table is open. The caller then opens the General table, records each field with its Add
 * method, closes it with EndGeneral and seals the buffer with FinishGeneralBuffer. On the load
 * side, GeneralTable registers itself with CLRefDataModule before the first scene loads. Its Init
 * reads the bytes and exposes the root General through the static Instance.
 */
namespace SLGGame.RefData
{
  /// 通用的参数表
    public partial struct General : Google.FlatBuffers.IFlatbufferObject
    {
        /// <summary>
        /// Stores a StructGuildFlag inline in slot 363, which a reader finds at vtable offset 4 + 2
        /// × 363 = 730. Structs live inside the table, so CreateStructGuildFlag must be called
        /// while the table is open and immediately before this call; the builder checks that the
        /// offset equals its current position. An offset value of 0 equals the default and leaves
        /// the slot out.
        /// </summary>
        public static void AddWildMonsterBattleSfx(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<StructGuildFlag> WildMonsterBattleSfxOffset) {builder.AddStruct(363, WildMonsterBattleSfxOffset.Value, 0); }
        /// <summary>
        /// Records the offset of an int vector built earlier with CreateBigMapMarchLineSpeedVector
        /// or StartBigMapMarchLineSpeedVector. That vector must be finished before the table is
        /// opened, because the builder refuses to start a vector while a table is in progress.
        /// Every vector-offset Add method below follows the same rule.
        /// </summary>
        public static void AddBigMapMarchLineSpeed(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset BigMapMarchLineSpeedOffset) { builder.AddOffset(364, BigMapMarchLineSpeedOffset.Value, 0); }
        /// <summary>
        /// Writes the ints back to front because the builder grows downward, so the finished vector
        /// reads in the array's order. For {10, 20, 30} it pushes 30, 20, 10, and a reader's index
        /// 0 yields 10. An empty array gives a zero-length vector whose offset is still nonzero, so
        /// the field is stored rather than left absent; a null array throws on data.Length. The
        /// other Create…Vector methods here work the same way.
        /// </summary>
        public static Google.FlatBuffers.VectorOffset CreateBigMapMarchLineSpeedVector(Google.FlatBuffers.FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        /// <summary>
        /// Opens a 4-byte, 4-aligned vector for callers that push ints themselves. The length
        /// written by builder.EndVector comes from numElems, so the number of values added in
        /// reverse order with builder.AddInt must match it.
        /// </summary>
        public static void StartBigMapMarchLineSpeedVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddActivityBuildingPicture(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<StructGuildFlag> ActivityBuildingPictureOffset) {builder.AddStruct(365, ActivityBuildingPictureOffset.Value, 0); }
        public static void AddActivityResearchPicture(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<StructGuildFlag> ActivityResearchPictureOffset) {builder.AddStruct(366, ActivityResearchPictureOffset.Value, 0); }
        public static void AddActivityTrainingPicture(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<StructGuildFlag> ActivityTrainingPictureOffset) {builder.AddStruct(367, ActivityTrainingPictureOffset.Value, 0); }
        public static void AddActivityAppResearchPicture(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<StructGuildFlag> ActivityAppResearchPictureOffset) {builder.AddStruct(368, ActivityAppResearchPictureOffset.Value, 0); }
        public static void AddActivityAstResearchPicture(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<StructGuildFlag> ActivityAstResearchPictureOffset) {builder.AddStruct(369, ActivityAstResearchPictureOffset.Value, 0); }
        /// <summary>
        /// Scalar slots are written only when the value differs from the given default (0 here),
        /// unless the builder forces defaults. Storing 0 therefore leaves slot 370 out, and a
        /// reader falls back to its own default. The same holds for every AddInt and AddFloat
        /// below.
        /// </summary>
        public static void AddBasicActivitieRankingBasenumber(Google.FlatBuffers.FlatBufferBuilder builder, int BasicActivitieRankingBasenumber) { builder.AddInt(370, BasicActivitieRankingBasenumber, 0); }
        public static void AddOnlineRewardTime(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset OnlineRewardTimeOffset) { builder.AddOffset(371, OnlineRewardTimeOffset.Value, 0); }
        public static Google.FlatBuffers.VectorOffset CreateOnlineRewardTimeVector(Google.FlatBuffers.FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartOnlineRewardTimeVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddOnlineRewardNormalRewardID(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset OnlineRewardNormalRewardIDOffset) { builder.AddOffset(372, OnlineRewardNormalRewardIDOffset.Value, 0); }
        public static Google.FlatBuffers.VectorOffset CreateOnlineRewardNormalRewardIDVector(Google.FlatBuffers.FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartOnlineRewardNormalRewardIDVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddEnergyFullPrice(Google.FlatBuffers.FlatBufferBuilder builder, int EnergyFullPrice) { builder.AddInt(373, EnergyFullPrice, 0); }
        public static void AddArenaVictoryReward(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset ArenaVictoryRewardOffset) { builder.AddOffset(374, ArenaVictoryRewardOffset.Value, 0); }
        /// <summary>
        /// Opens a vector of 8-byte elements at 4-byte alignment, the size of an inline struct of
        /// two 4-byte fields such as StructGuildFlag. No Create helper exists for it, so after this
        /// call the caller writes numElems structs in reverse order, calls builder.EndVector and
        /// passes the result to AddArenaVictoryReward. The ArenaFailReward and
        /// ActivityGiftDailypackage vectors are built the same way.
        /// </summary>
        public static void StartArenaVictoryRewardVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
        public static void AddArenaFailReward(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset ArenaFailRewardOffset) { builder.AddOffset(375, ArenaFailRewardOffset.Value, 0); }
        public static void StartArenaFailRewardVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
        public static void AddBuiltinVIPlevel(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset BuiltinVIPlevelOffset) { builder.AddOffset(376, BuiltinVIPlevelOffset.Value, 0); }
        public static Google.FlatBuffers.VectorOffset CreateBuiltinVIPlevelVector(Google.FlatBuffers.FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartBuiltinVIPlevelVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddBuiltinVIPlevelExp(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset BuiltinVIPlevelExpOffset) { builder.AddOffset(377, BuiltinVIPlevelExpOffset.Value, 0); }
        /// <summary>
        /// Same back-to-front fill as the int vectors, but with 4-byte floats through AddFloat.
        /// </summary>
        public static Google.FlatBuffers.VectorOffset CreateBuiltinVIPlevelExpVector(Google.FlatBuffers.FlatBufferBuilder builder, float[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddFloat(data[i]); return builder.EndVector(); }
        public static void StartBuiltinVIPlevelExpVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
 
        public static void AddNormalAltarFreeTimes(Google.FlatBuffers.FlatBufferBuilder builder, int NormalAltarFreeTimes) { builder.AddInt(378, NormalAltarFreeTimes, 0); }
        public static void AddDispellingMistTime(Google.FlatBuffers.FlatBufferBuilder builder, int DispellingMistTime) { builder.AddInt(379, DispellingMistTime, 0); }
        public static void AddSettlementInterfaceTime(Google.FlatBuffers.FlatBufferBuilder builder, int SettlementInterfaceTime) { builder.AddInt(380, SettlementInterfaceTime, 0); }
        public static void AddGuildGiftLimit(Google.FlatBuffers.FlatBufferBuilder builder, int GuildGiftLimit) { builder.AddInt(381, GuildGiftLimit, 0); }
        public static void AddSignVipExp(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset SignVipExpOffset) { builder.AddOffset(382, SignVipExpOffset.Value, 0); }
        public static Google.FlatBuffers.VectorOffset CreateSignVipExpVector(Google.FlatBuffers.FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartSignVipExpVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddItemFragmentWhite(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<StructGuildFlag> ItemFragmentWhiteOffset) {builder.AddStruct(383, ItemFragmentWhiteOffset.Value, 0); }
        public static void AddItemFragmentGreen(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<StructGuildFlag> ItemFragmentGreenOffset) {builder.AddStruct(384, ItemFragmentGreenOffset.Value, 0); }
        public static void AddItemFragmentBlue(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<StructGuildFlag> ItemFragmentBlueOffset) {builder.AddStruct(385, ItemFragmentBlueOffset.Value, 0); }
        public static void AddItemFragmentPurple(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<StructGuildFlag> ItemFragmentPurpleOffset) {builder.AddStruct(386, ItemFragmentPurpleOffset.Value, 0); }
        public static void AddItemFragmentOrange(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<StructGuildFlag> ItemFragmentOrangeOffset) {builder.AddStruct(387, ItemFragmentOrangeOffset.Value, 0); }
        public static void AddItemFragmentRed(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<StructGuildFlag> ItemFragmentRedOffset) {builder.AddStruct(388, ItemFragmentRedOffset.Value, 0); }
        public static void AddItemFragmentGold(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<StructGuildFlag> ItemFragmentGoldOffset) {builder.AddStruct(389, ItemFragmentGoldOffset.Value, 0); }
 

        public static void AddMonthHeroNum(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset MonthHeroNumOffset) { builder.AddOffset(390, MonthHeroNumOffset.Value, 0); }
        public static Google.FlatBuffers.VectorOffset CreateMonthHeroNumVector(Google.FlatBuffers.FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartMonthHeroNumVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddProsperityPerScienceList(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset prosperityPerScienceListOffset) { builder.AddOffset(391, prosperityPerScienceListOffset.Value, 0); }
        public static Google.FlatBuffers.VectorOffset CreateProsperityPerScienceListVector(Google.FlatBuffers.FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartProsperityPerScienceListVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddProsperityPerBuildList(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset prosperityPerBuildListOffset) { builder.AddOffset(392, prosperityPerBuildListOffset.Value, 0); }
        public static Google.FlatBuffers.VectorOffset CreateProsperityPerBuildListVector(Google.FlatBuffers.FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartProsperityPerBuildListVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddAdaptationList(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset AdaptationListOffset) { builder.AddOffset(393, AdaptationListOffset.Value, 0); }
        /// <summary>
        /// Takes offsets of strings already written with builder.CreateString; they must exist
        /// before this vector starts, since nothing else can be written while a vector is open.
        /// AddOffset turns each absolute offset into one relative to its own slot, and pushing in
        /// reverse again keeps the array order.
        /// </summary>
        public static Google.FlatBuffers.VectorOffset CreateAdaptationListVector(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.StringOffset[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
        public static void StartAdaptationListVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddActivityOpenLevel(Google.FlatBuffers.FlatBufferBuilder builder, int ActivityOpenLevel) { builder.AddInt(394, ActivityOpenLevel, 0); }
        public static void AddOvertimeMarchConfirmTime(Google.FlatBuffers.FlatBufferBuilder builder, int OvertimeMarchConfirmTime) { builder.AddInt(395, OvertimeMarchConfirmTime, 0); }
        public static void AddActivityGiftDailypackage(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset ActivityGiftDailypackageOffset) { builder.AddOffset(396, ActivityGiftDailypackageOffset.Value, 0); }
        public static void StartActivityGiftDailypackageVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(8, numElems, 4); }
        public static void AddActivityCityOccupyBeginTime(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset ActivityCityOccupyBeginTimeOffset) { builder.AddOffset(397, ActivityCityOccupyBeginTimeOffset.Value, 0); }
        public static Google.FlatBuffers.VectorOffset CreateActivityCityOccupyBeginTimeVector(Google.FlatBuffers.FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartActivityCityOccupyBeginTimeVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddActivityCityOccupyendTime(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset ActivityCityOccupyendTimeOffset) { builder.AddOffset(398, ActivityCityOccupyendTimeOffset.Value, 0); }
        public static Google.FlatBuffers.VectorOffset CreateActivityCityOccupyendTimeVector(Google.FlatBuffers.FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartActivityCityOccupyendTimeVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddGoldMineTeamsLimit(Google.FlatBuffers.FlatBufferBuilder builder, int GoldMineTeamsLimit) { builder.AddInt(399, GoldMineTeamsLimit, 0); }
        public static void AddInitialPreferArea(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset InitialPreferAreaOffset) { builder.AddOffset(400, InitialPreferAreaOffset.Value, 0); }
        public static Google.FlatBuffers.VectorOffset CreateInitialPreferAreaVector(Google.FlatBuffers.FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartInitialPreferAreaVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddInitialAlternativeArea(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset InitialAlternativeAreaOffset) { builder.AddOffset(401, InitialAlternativeAreaOffset.Value, 0); }
        public static Google.FlatBuffers.VectorOffset CreateInitialAlternativeAreaVector(Google.FlatBuffers.FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartInitialAlternativeAreaVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddGuildRecommendNumbers(Google.FlatBuffers.FlatBufferBuilder builder, int GuildRecommendNumbers) { builder.AddInt(402, GuildRecommendNumbers, 0); }
        public static void AddBattleCheatAllowedBand(Google.FlatBuffers.FlatBufferBuilder builder, float BattleCheatAllowedBand) { builder.AddFloat(403, BattleCheatAllowedBand, 0); }
        public static void AddGoldWeightRatio(Google.FlatBuffers.FlatBufferBuilder builder, int goldWeightRatio) { builder.AddInt(404, goldWeightRatio, 0); }
        public static void AddCrystalWeightRatio(Google.FlatBuffers.FlatBufferBuilder builder, int crystalWeightRatio) { builder.AddInt(405, crystalWeightRatio, 0); }
        public static void AddOccupyHuntMarchSpeed(Google.FlatBuffers.FlatBufferBuilder builder, int OccupyHuntMarchSpeed) { builder.AddInt(406, OccupyHuntMarchSpeed, 0); }
        public static void AddAlliesAttackedNotice(Google.FlatBuffers.FlatBufferBuilder builder, int AlliesAttackedNotice) { builder.AddInt(407, AlliesAttackedNotice, 0); }
        public static void AddGuildReleaseRecruitInterval(Google.FlatBuffers.FlatBufferBuilder builder, int GuildReleaseRecruitInterval) { builder.AddInt(408, GuildReleaseRecruitInterval, 0); }
        public static void AddGuildLeaderAutoTransferDays(Google.FlatBuffers.FlatBufferBuilder builder, int GuildLeaderAutoTransferDays) { builder.AddInt(409, GuildLeaderAutoTransferDays, 0); }
        public static void AddHuntMarchSpeedUpByCity(Google.FlatBuffers.FlatBufferBuilder builder, float HuntMarchSpeedUpByCity) { builder.AddFloat(410, HuntMarchSpeedUpByCity, 0); }
        public static void AddEnemyArrivalUnderTimeNoWarning(Google.FlatBuffers.FlatBufferBuilder builder, int EnemyArrivalUnderTimeNoWarning) { builder.AddInt(411, EnemyArrivalUnderTimeNoWarning, 0); }
        public static void AddInternalLoadingHero(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset internalLoadingHeroOffset) { builder.AddOffset(412, internalLoadingHeroOffset.Value, 0); }
        public static Google.FlatBuffers.VectorOffset CreateInternalLoadingHeroVector(Google.FlatBuffers.FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartInternalLoadingHeroVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddInternalBattleHero(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset internalBattleHeroOffset) { builder.AddOffset(413, internalBattleHeroOffset.Value, 0); }
        public static Google.FlatBuffers.VectorOffset CreateInternalBattleHeroVector(Google.FlatBuffers.FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartInternalBattleHeroVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
 
        public static void AddCitySpecialScience(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset CitySpecialScienceOffset) { builder.AddOffset(414, CitySpecialScienceOffset.Value, 0); }
        public static Google.FlatBuffers.VectorOffset CreateCitySpecialScienceVector(Google.FlatBuffers.FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartCitySpecialScienceVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        public static void AddVillageSpecialScience(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.VectorOffset VillageSpecialScienceOffset) { builder.AddOffset(415, VillageSpecialScienceOffset.Value, 0); }
        public static Google.FlatBuffers.VectorOffset CreateVillageSpecialScienceVector(Google.FlatBuffers.FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
        public static void StartVillageSpecialScienceVector(Google.FlatBuffers.FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
        /// <summary>
        /// Closes the table: EndTable writes the vtable for all slots added since the table
        /// started, reusing an identical earlier vtable when one exists. It returns the table's
        /// position, wrapped as a typed offset for FinishGeneralBuffer or a parent table.
        /// </summary>
        public static Google.FlatBuffers.Offset<General> EndGeneral(Google.FlatBuffers.FlatBufferBuilder builder)
        {
            int o = builder.EndTable();
            return new Google.FlatBuffers.Offset<General>(o);
        }
        /// <summary>
        /// Writes the root offset pointing at the General table so that GetRootAsGeneral can find
        /// it; call it once, last, after EndGeneral. No file identifier is passed, so none is
        /// written.
        /// </summary>
        public static void FinishGeneralBuffer(Google.FlatBuffers.FlatBufferBuilder builder, Google.FlatBuffers.Offset<General> offset) { builder.Finish(offset.Value); }
    
}

    /// <summary>
    /// Holds the single loaded General table for the game. An instance exists only to be handed to
    /// CLRefDataModule; the data lives in static fields, so every reader of Instance sees the same
    /// table.
    /// </summary>
    public class GeneralTable : IRefData
    {
        /// <summary>
        /// Name passed to CLRefDataModule.GetFlatBuffersData to fetch the serialized General table.
        /// </summary>
        private static string dataFile = "General.bytes";

        /// <summary>
        /// Root view over the loaded buffer; stays default(General) until LoadData succeeds, so
        /// callers should test IsLoaded before reading Instance.
        /// </summary>
        static private General _m_RefData;

        static General _m_FakeData;

        /// <summary>
        /// Becomes true only after a non-null buffer is parsed, and no path here resets it to
        /// false.
        /// </summary>
        static bool isLoaded = false;

        public static bool IsLoaded { get { return isLoaded; } }

        static GeneralTable _m_instace;
        public static General Instance { get => _m_RefData; }
        /// <summary>
        /// Unity calls this automatically before the first scene loads, so the table is registered
        /// with CLRefDataModule without any scene object; data is read only when Init runs.
        /// </summary>
        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        public static void Register()
        {
            _m_instace = new GeneralTable();
            CLRefDataModule.AddRefData(_m_instace);
        }

        /// <summary>
        /// Fetches the bytes and, when present, wraps them in a ByteBuffer and reads the root
        /// General from its start. When GetFlatBuffersData returns null, nothing changes: IsLoaded
        /// stays false on a first attempt, and after an earlier success the previous table is kept.
        /// </summary>
        static void LoadData()
        {
            byte[] flatBuffersData = CLRefDataModule.GetFlatBuffersData(dataFile);
            if (flatBuffersData != null)
            {
                Google.FlatBuffers.ByteBuffer bb = new Google.FlatBuffers.ByteBuffer(flatBuffersData);
                // GetRootAsGeneral follows the root offset written by FinishGeneralBuffer;
                // isLoaded is set only after Instance has been assigned.
                _m_RefData = General.GetRootAsGeneral(bb);
                isLoaded = true;
            }
        }

        /// <summary>
        /// IRefData entry point; each call reloads General.bytes and replaces the current table
        /// whenever data is returned.
        /// </summary>
        public void Init()
        {
            LoadData();
        }
    }
}
