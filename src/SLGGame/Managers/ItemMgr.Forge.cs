/*
 * Adds artifact forging helpers to ItemMgr: resolving a skill description from the equipment
 * table, checking forge material and gold costs against current holdings, and reading the forging
 * timer. The timer helpers combine the server timer message with the client-side end time held in
 * ArtifactForgingTime.
 */
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 宝物锻造：装备（宝物）技能的描述、能否锻造、正在锻造的宝物
    /// </summary>
    public partial class ItemMgr
    {
        /// <summary>
        /// 宝物 _level 星时的技能描述；该星级没有技能时取第一个有技能的星级，都没有时为空
        /// </summary>
        public string GetEquipSkillDesc(EquipInfo _equipRef, int _level = 0)
        {
            int _t_skillId = 0;
            if (_level >= 0 && _level < _equipRef.SkillIDLength)
            {
                _t_skillId = _equipRef.SkillID(_level);
            }
            // Runs only while no positive id has been found, so an empty or out-of-range level
            // falls back to the first star with a skill.
            for (int i = 0; _t_skillId <= 0 && i < _equipRef.SkillIDLength; i++)
            {
                _t_skillId = _equipRef.SkillID(i);
            }
            if (_t_skillId <= 0)
            {
                UnityEngine.Debug.LogError("EquipInfo表宝物ID：" + _equipRef.Id + "找不到技能");
                return string.Empty;
            }
            if (!SkillLevelTable.ContainsKey(_t_skillId))
            {
                UnityEngine.Debug.LogError(StringUtil.StringBuild("不存在技能ID为: ", _t_skillId));
                return string.Empty;
            }
            SkillLevel _t_skill = SkillLevelTable.SkillLevelsByKey(_t_skillId);
            // Each numeric argument is turned into a string so the language lookup can fill the
            // description's placeholders.
            string[] _t_args = new string[_t_skill.DescArgsLength];
            for (int i = 0; i < _t_skill.DescArgsLength; i++)
            {
                _t_args[i] = _t_skill.DescArgs(i).ToString();
            }
            return SLGLanguageSqlite.instance.getLanguage(_t_skill.Desc, _t_args);
        }

        /// <summary>
        /// 宝物 _itemId 的锻造材料与金币是否都够（没有锻造配置的不能锻造）
        /// </summary>
        public bool IsCanForge(int _itemId)
        {
            if (!ArtifactUpDocTable.ContainsKey(_itemId))
            {
                return false;
            }
            ArtifactUpDoc _t_doc = ArtifactUpDocTable.ArtifactUpDocsByKey(_itemId);
            for (int i = 0; i < _t_doc.CostItemLength; i++)
            {
                StructRewardItemlList _t_cost = _t_doc.CostItem(i).Value;
                // Cost slots with item id 0 are empty and skipped.
                if (_t_cost.ItemId != 0 && GetItemCount(_t_cost.ItemId) < _t_cost.ItemNum)
                {
                    return false;
                }
            }
            // Gold is checked only after every item cost passes.
            return Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Gold) >= _t_doc.CostGold;
        }

        /// <summary>
        /// 是否正在锻造宝物（锻造计时还有剩余）
        /// </summary>
        public bool IsArtifactForging()
        {
            // Needs both the timer message and a positive remaining time from the client clock.
            return artifactTimerInfo != null && GetArtifactForgingRemainTime() > 0;
        }

        /// <summary>
        /// 锻造的剩余秒数（没有锻造时为 0）
        /// </summary>
        public int GetArtifactForgingRemainTime()
        {
            // Without a timer message, or once the server-reported seconds are used up, the client
            // clock is not consulted.
            if (artifactTimerInfo == null || artifactTimerInfo.getRemainSec() <= 0)
            {
                return 0;
            }
            int _t_remain = (int)TimeUtil.GetDeltaTimeInSeconds(ArtifactForgingTime, TimeUtil.GetCurrentTimeByClient());
            // Negative differences are clamped to 0, so callers never see a negative remaining
            // time.
            return _t_remain > 0 ? _t_remain : 0;
        }

        /// <summary>
        /// 正在锻造的宝物（锻造计时的对象 id，即宝物的锻造配置 id），没有时为 0
        /// </summary>
        public int GetArtifactForgingId()
        {
            return artifactTimerInfo == null ? 0 : (int)artifactTimerInfo.getObjectId();
        }
    }
}
