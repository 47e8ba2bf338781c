// The game protocol's astrology request writers: each make_ builds one request message from its arguments.
namespace SLGGame
{
    public static partial class Writer_017_Astrology
    {
        /// <summary>
        /// 研究占星术：_id 为当前等级的配置 id（AstrologyDoc），_type 1 钻石立即完成、2 按时间研究
        /// </summary>
        public static global::GC2GS.p017_AstrologyOp.GC2GS_017_001_UpAstrologySkill make_017_001_UpAstrologySkill(int _id, int _type)
        {
            global::GC2GS.p017_AstrologyOp.GC2GS_017_001_UpAstrologySkill _t_mes = new global::GC2GS.p017_AstrologyOp.GC2GS_017_001_UpAstrologySkill();
            _t_mes.setId(_id);
            _t_mes.setType(_type);
            return _t_mes;
        }

        public static global::GC2GS.p017_AstrologyOp.GC2GS_017_003_CancelAstrologySkill make_017_003_CancelAstrologySkill(int _id)
        {
            global::GC2GS.p017_AstrologyOp.GC2GS_017_003_CancelAstrologySkill _t_mes = new global::GC2GS.p017_AstrologyOp.GC2GS_017_003_CancelAstrologySkill();
            _t_mes.setId(_id);
            return _t_mes;
        }
    }
}
