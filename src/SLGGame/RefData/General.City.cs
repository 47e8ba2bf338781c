/*
 * Reads three more fields of the General table: two int vectors, each with a length, and one int.
 * Each getter returns 0 when its vtable slot is absent.
 */
namespace SLGGame.RefData
{
  /// 繁荣度各档的加成与惩罚（表字段 78、79 的读取；建造部分见 General.Builder66-161.cs），繁荣度每小时恢复的量（字段 73）
  public partial struct General
  {
    /// <summary>
    /// j is not bounds-checked here; keep it below ProsperityPerListLength, and the same holds for
    /// the punishment list.
    /// </summary>
    public int ProsperityPerList(int j) { int o = __p.__offset(160); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int ProsperityPerListLength { get { int o = __p.__offset(160); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int ProsperityPerPunishmentList(int j) { int o = __p.__offset(162); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int ProsperityPerPunishmentListLength { get { int o = __p.__offset(162); return o != 0 ? __p.__vector_len(o) : 0; } }
    public int ProsperityRestoreSpeed { get { int o = __p.__offset(150); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
  }
}
