namespace SLGGame.RefData
{

/// <summary>
/// General 表中聊天用到的字段：屏蔽名单上限（字段 88，紧随 WorldChatTime）。
/// </summary>
public partial struct General
{
  public int BalckListLimit { get { int o = __p.__offset(180); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
}

}
