namespace SLGGame
{
    /// <summary>
    /// 玩家角色信息：用钻石购买道具并立即使用；更换头像
    /// </summary>
    public partial class CharacterMgr
    {
        /// <summary>
        /// 以道具的钻石价格买下 _num 个 _itemId 并立即使用（增益道具：护盾、加速等）；结果由道具与增益的通知更新
        /// </summary>
        public void RequestItemBuyToUse(int _itemId, int _num)
        {
            WCGGSClientListener.instance.sendMesByLog(GCWriter_006_002_ItemBuyToUse.make_006_002_ItemBuyToUse(_itemId, _num));
        }

        /// <summary>
        /// 更换头像成功后的新头像（MasterIconDoc id）
        /// </summary>
        public void SetHeadId(int _headId)
        {
            HeadId = _headId;
        }
    }
}
