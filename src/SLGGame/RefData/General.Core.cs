/*
 * Reads the root table of a FlatBuffers buffer through read-only getters; with the other General
 * parts it forms one struct over a single shared Table. GetRootAsGeneral binds the struct first.
 * Every getter then asks __p.__offset for its vtable slot and reads the value when the slot is
 * nonzero; when it is zero the getter returns 0, null or length 0. Vector getters take an element
 * index and pair with a Length property. Struct-typed getters return a StructGuildFlag bound to a
 * position in the same buffer.
 */
namespace SLGGame.RefData
{

using global::System;
using global::Google.FlatBuffers;

/// <summary>
/// The root of General.bytes: one table of game-wide settings, split over the General*.cs files.
/// This part holds the buffer binding and the getters of the first fields.
/// </summary>
public partial struct General : IFlatbufferObject
{
  /// <summary>
  /// Holds the buffer and this table's position. Every getter in all General parts reads through
  /// it, so a General never bound by GetRootAsGeneral or __assign has no buffer to read.
  /// </summary>
  private Table __p;
  public ByteBuffer ByteBuffer { get { return __p.bb; } }
  /// <summary>
  /// Passes a default General to the overload below, which returns the bound value.
  /// </summary>
  public static General GetRootAsGeneral(ByteBuffer _bb) { return GetRootAsGeneral(_bb, new General()); }
  /// <summary>
  /// At its current Position the buffer starts with an int offset to the root table, relative to
  /// that Position. With Position 0 and a leading 24, the table starts at byte 24.
  /// </summary>
  public static General GetRootAsGeneral(ByteBuffer _bb, General obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
  public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
  /// <summary>
  /// General is a struct, so __assign changes only this copy; callers must keep the returned value.
  /// </summary>
  public General __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

  /// <summary>
  /// Each slot number is 4 + 2 × field index, so slot 6 is field 1 and slot 216 is field 106.
  /// Elements are single bytes, so element j sits j bytes past the vector start, and j is not
  /// checked against ArrayUnlockLevelLength.
  /// </summary>
  public sbyte ArrayUnlockLevel(int j) { int o = __p.__offset(6); return o != 0 ? __p.bb.GetSbyte(__p.__vector(o) + j * 1) : (sbyte)0; }
  /// <summary>
  /// An absent vector reports length 0, so a loop bounded by this property runs zero times.
  /// </summary>
  public int ArrayUnlockLevelLength { get { int o = __p.__offset(6); return o != 0 ? __p.__vector_len(o) : 0; } }
  public sbyte HeroUnlockLevel(int j) { int o = __p.__offset(8); return o != 0 ? __p.bb.GetSbyte(__p.__vector(o) + j * 1) : (sbyte)0; }
  public int HeroUnlockLevelLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// Slots skipped between getters, such as 10 to 30, are not read in this part; the city part
  /// reads slots 150, 160 and 162. A missing float reads as 0.0f, the same as a stored zero.
  /// </summary>
  public float MarchInitialSpeed { get { int o = __p.__offset(32); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  /// <summary>
  /// Scalars are read inline at the field position. A missing field reads as 0, so a 0 cannot be
  /// told apart from absence.
  /// </summary>
  public int WarTokenBundleUseLimit { get { int o = __p.__offset(44); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int EnergyBundleUseLimit { get { int o = __p.__offset(46); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GatherCostNum { get { int o = __p.__offset(58); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int NormalMonsterCostNum { get { int o = __p.__offset(60); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int EliteMonsterCostNum { get { int o = __p.__offset(62); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int AttackCityCostNum { get { int o = __p.__offset(64); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int DefenseCityCostNum { get { int o = __p.__offset(66); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int HelpDefenseCostNum { get { int o = __p.__offset(68); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  /// <summary>
  /// Vector elements are inline structs 8 bytes wide, so element j starts j × 8 bytes past the
  /// vector start. Null means the whole field is absent, never a single element.
  /// </summary>
  public StructGuildFlag? GuildFlagFrame(int j) { int o = __p.__offset(72); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
  public int GuildFlagFrameLength { get { int o = __p.__offset(72); return o != 0 ? __p.__vector_len(o) : 0; } }
  public StructGuildFlag? GuildFlagColor(int j) { int o = __p.__offset(74); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
  public int GuildFlagColorLength { get { int o = __p.__offset(74); return o != 0 ? __p.__vector_len(o) : 0; } }
  public StructGuildFlag? GuildFlagIcon(int j) { int o = __p.__offset(76); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
  public int GuildFlagIconLength { get { int o = __p.__offset(76); return o != 0 ? __p.__vector_len(o) : 0; } }
  public int GuildNameMin { get { int o = __p.__offset(78); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuildNameMax { get { int o = __p.__offset(80); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuildCodeMin { get { int o = __p.__offset(82); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuildCodeMax { get { int o = __p.__offset(84); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuildLanguageCount { get { int o = __p.__offset(86); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int HeroAttackType(int j) { int o = __p.__offset(88); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int HeroAttackTypeLength { get { int o = __p.__offset(88); return o != 0 ? __p.__vector_len(o) : 0; } }
  /// <summary>
  /// A single struct field lies inline in the table at o + bb_pos, without the offset hop that
  /// __vector makes for vectors.
  /// </summary>
  public StructGuildFlag? Dwarf { get { int o = __p.__offset(90); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? Raider { get { int o = __p.__offset(92); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? Wing { get { int o = __p.__offset(94); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? Archer { get { int o = __p.__offset(96); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? Witch { get { int o = __p.__offset(98); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? MailIconSystem { get { int o = __p.__offset(100); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public StructGuildFlag? MailIconLetter { get { int o = __p.__offset(106); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(o + __p.bb_pos, __p.bb) : null; } }
  public int GuildReNameCost { get { int o = __p.__offset(120); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuildReCodeCost { get { int o = __p.__offset(122); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuildReFlagCost { get { int o = __p.__offset(124); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int BookMarksLimit { get { int o = __p.__offset(132); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuildHelpRewardLimit { get { int o = __p.__offset(136); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int GuildHelpRewardOnce { get { int o = __p.__offset(138); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int MailTitleLimit { get { int o = __p.__offset(144); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  /// <summary>
  /// ProsperityLimitList and ProsperityLimitBonusList are separate vectors; nothing here ties index
  /// j of one to the other or checks that their lengths match.
  /// </summary>
  public int ProsperityLimitList(int j) { int o = __p.__offset(152); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int ProsperityLimitListLength { get { int o = __p.__offset(152); return o != 0 ? __p.__vector_len(o) : 0; } }
  public int ProsperityLimitBonusList(int j) { int o = __p.__offset(154); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int ProsperityLimitBonusListLength { get { int o = __p.__offset(154); return o != 0 ? __p.__vector_len(o) : 0; } }
  public int HeroAngerMaxValue { get { int o = __p.__offset(156); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public float ProsperityCostFix { get { int o = __p.__offset(158); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public int WorldChatLevel { get { int o = __p.__offset(176); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int WorldChatTime { get { int o = __p.__offset(178); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  /// <summary>
  /// Uses the same 8-byte inline struct layout as the guild flag vectors.
  /// </summary>
  public StructGuildFlag? EmojiIcon(int j) { int o = __p.__offset(184); return o != 0 ? (StructGuildFlag?)(new StructGuildFlag()).__assign(__p.__vector(o) + j * 8, __p.bb) : null; }
  public int EmojiIconLength { get { int o = __p.__offset(184); return o != 0 ? __p.__vector_len(o) : 0; } }
  public int CurrentMaxHeroLevel { get { int o = __p.__offset(198); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int CurrentMaxHeroStar { get { int o = __p.__offset(200); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  public int CurrentMaxHeroRank { get { int o = __p.__offset(202); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  /// <summary>
  /// Index j picks one int of the vector, j × 4 bytes past its start; an out-of-range j is not
  /// caught here.
  /// </summary>
  public int StratocracySkillLimitByRank(int j) { int o = __p.__offset(204); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
  public int StratocracySkillLimitByRankLength { get { int o = __p.__offset(204); return o != 0 ? __p.__vector_len(o) : 0; } }
  public float ForceDisplacementParameter { get { int o = __p.__offset(206); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public float ForceIndexParameter { get { int o = __p.__offset(208); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  public float ForceSlopeParameter { get { int o = __p.__offset(210); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
  /// <summary>
  /// Slot 216 is the highest read in this part, and slots 212 and 214 are skipped.
  /// </summary>
  public float DamageCorrectionParameter { get { int o = __p.__offset(216); return o != 0 ? __p.bb.GetFloat(o + __p.bb_pos) : (float)0.0f; } }
};


}
