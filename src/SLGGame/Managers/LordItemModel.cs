/*
 * Describes one lord talent at a fixed level and builds the talent tree's icon and description
 * data from it. ScienceId and Level are set once in the constructor. RefData and TypeRefData look
 * up the level config through LordModel.GetMasterSkillDoc and the type config from
 * MasterSkillTypeDocTable on every read. So this object follows table data but keeps the level it
 * was created with; LordModel hands out a new one for a newer level.
 */
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 领主的一项天赋：天赋 id（MasterSkillTypeDoc）与当前等级。RefData 为当前等级的配置（0 级也有配置：
    /// 其前置天赋与升到 1 级的消耗）
    /// </summary>
    public class LordItemModel
    {
        /// <summary>天赋 id（MasterSkillTypeDoc）</summary>
        public int ScienceId { get; private set; }
        public int Level { get; private set; }

        public LordItemModel(int _scienceId, int _level)
        {
            ScienceId = _scienceId;
            Level = _level;
        }

        public MasterSkillDoc RefData
        {
            // Recomputed on each read: LordModel.GetMasterSkillDoc tries the derived key first and
            // then scans the table for a row with this talent and level.
            get { return LordModel.GetMasterSkillDoc(ScienceId, Level); }
        }

        public MasterSkillTypeDoc TypeRefData
        {
            get { return MasterSkillTypeDocTable.MasterSkillTypeDocsByKey(ScienceId); }
        }

        /// <summary>
        /// 已学过（1 级以上）
        /// </summary>
        public bool IsUnLock()
        {
            return Level > 0;
        }

        /// <summary>
        /// 已学满级（连向下一层的横线点亮）
        /// </summary>
        public bool IsAchieveHorizontalLine()
        {
            // Same comparison as IsLimit in GetIconModel; a level above the limit also counts as
            // maxed.
            return Level >= TypeRefData.ScienceLvLimt;
        }

        /// <summary>
        /// 天赋树上的图标数据
        /// </summary>
        public ScienceIconModel GetIconModel()
        {
            MasterSkillTypeDoc _t_type = TypeRefData;
            ScienceIconModel _t_icon = new ScienceIconModel();
            _t_icon.IsUnLock = IsUnLock();
            _t_icon.IsWorlking = false;
            _t_icon.IsLimit = Level >= _t_type.ScienceLvLimt;
            _t_icon.CurrentLevel = Level;
            _t_icon.MaxLevel = _t_type.ScienceLvLimt;
            // The icon ids are filled only when the type has at least one icon entry; otherwise
            // they keep their default values.
            if (_t_type.ScienceIconLength > 0)
            {
                _t_icon.IconMainId = _t_type.ScienceIcon(0).Value.MainId;
                _t_icon.IconSubId = _t_type.ScienceIcon(0).Value.SubId;
            }
            _t_icon.Name = _t_type.ScienceName;
            return _t_icon;
        }

        /// <summary>
        /// 效果描述数据：Id 为当前等级的配置 id（也是加成表的 id，下一级为 Id + 1）
        /// </summary>
        public ScienceDescModel GetDescModel()
        {
            MasterSkillTypeDoc _t_type = TypeRefData;
            ScienceDescModel _t_desc = new ScienceDescModel();
            // 0 级时描述的是 1 级的效果，加成类型取 1 级的配置
            _t_desc.SciencePlusType = LordModel.GetMasterSkillDoc(ScienceId, Level > 0 ? Level : 1).SciencePlusType;
            // Id uses the real Level, even at 0, so at level 0 it points at the level-0 config id
            // and not at level 1's.
            _t_desc.Id = TransitionUtil.GetScienceSkillID(ScienceId, Level);
            _t_desc.ScienceLv = Level;
            _t_desc.ScienceLvLimt = _t_type.ScienceLvLimt;
            _t_desc.DescTxt = _t_type.ScienceIntroduce;
            return _t_desc;
        }
    }
}
