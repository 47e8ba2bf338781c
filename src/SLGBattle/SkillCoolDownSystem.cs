/*
 * Each frame while the battle is Doing, the group is copied into a reused list and every entity's
 * cooldown entries lose the frame's DeltaTime in place.
 */
using System.Collections.Generic;
using Entitas;
using TrueSync;

namespace SLGBattle
{
    /// <summary>
    /// Counts down every actor's skill cooldowns while the battle runs and drops those that are
    /// over, so SkillUtils.IsCooldown lets the skill be cast again.
    /// </summary>
    public class SkillCoolDownSystem : IExecuteSystem
    {
        private readonly LogicContext _m_Logic;
        private readonly IGroup<LogicEntity> _m_CooldownGroup;
        private readonly List<LogicEntity> _m_TempList = new List<LogicEntity>();

        public SkillCoolDownSystem(Contexts _contexts)
        {
            _m_Logic = _contexts.logic;
            _m_CooldownGroup = _m_Logic.GetGroup(LogicMatcher.SkillCooldown);
        }

        public void Execute()
        {
            // Outside the Doing state, cooldowns freeze rather than run down.
            if (_m_Logic.battleState.BattleState != BattleState.Doing)
                return;
            FP deltaTime = _m_Logic.time.DeltaTime;
            _m_CooldownGroup.GetEntities(_m_TempList);
            for (int i = 0; i < _m_TempList.Count; i++)
            {
                var cooldownData = _m_TempList[i].skillCooldown.CooldownData;
                // Walking backwards lets RemoveAt drop an entry without skipping the one after it.
                for (int j = cooldownData.Count - 1; j >= 0; j--)
                {
                    cooldownData[j].CoolDownTime -= deltaTime;
                    // For example, 0.3 left with a DeltaTime of 0.5 gives -0.2, so the entry is
                    // removed and the overshoot is discarded.
                    if (cooldownData[j].CoolDownTime <= 0)
                        cooldownData.RemoveAt(j);
                }
            }
            _m_TempList.Clear();
        }
    }
}
