using System.Collections.Generic;
using Entitas;
using SLGGame.RefData;

namespace SLGBattle
{
    /// <summary>
    /// 自动战斗: with auto fight on, the player's heroes cast their active skill as soon as their
    /// rage is full, and the player's commander skills are released as soon as they are ready;
    /// the enemy's commander skills are released so always. It gives the same commands the
    /// player's clicks give, so they are recorded and replayed alike; a replay gives none of its
    /// own.
    /// </summary>
    public class AutoFightSystem : IExecuteSystem
    {
        private readonly Contexts _m_Contexts;
        private readonly LogicContext _m_Logic;
        private readonly List<LogicEntity> _m_TempList = new List<LogicEntity>();

        public AutoFightSystem(Contexts _contexts)
        {
            _m_Contexts = _contexts;
            _m_Logic = _contexts.logic;
        }

        public void Execute()
        {
            if (_m_Logic.battleState.BattleState != BattleState.Doing || _m_Contexts.meta.isReplay)
                return;
            if (_m_Logic.autoFight.IsAutoFight)
            {
                CastHeroSkills();
                ReleasePlayerSkill(Comp.Attacker, _m_Logic.playerSkillMessage.Attacker);
            }
            ReleasePlayerSkill(Comp.Defender, _m_Logic.playerSkillMessage.Defender);
        }

        private void CastHeroSkills()
        {
            var skillUtils = _m_Contexts.meta.service.I.SkillUtils;
            _m_TempList.Clear();
            _m_TempList.AddRange(_m_Logic.GetEntitiesWithActorMark(skillUtils.GetActorTypeMark((int)Comp.Attacker, 0, (int)EnumActorType.HERO)));
            for (int i = 0; i < _m_TempList.Count; i++)
            {
                var hero = _m_TempList[i];
                var actor = hero.actorInstance;
                // A hero casts at its target, once its last cast is over.
                if (hero.attacktarget.AttackTargetId == 0 || _m_Logic.GetEntitiesWithSkill(actor.InstanceId).Count > 0)
                    continue;
                if (!skillUtils.IsHeroClickCastSkill(_m_Contexts, actor.InstanceId) || !skillUtils.IsCooldown(hero, actor.Properties.ActiveSkillID))
                    continue;
                _m_Logic.CreateEntity().AddCastSkillCommand(actor.InstanceId, actor.Properties.ActiveSkillID);
            }
            _m_TempList.Clear();
        }

        /// <summary>
        /// One commander skill a frame, the first slot first; an empty slot (type 0) has none.
        /// </summary>
        private void ReleasePlayerSkill(Comp _comp, PlayerBaseInfo _player)
        {
            if (_player == null)
                return;
            var skillInfo = IsReady(_comp, _player.SkillInfo1) ? _player.SkillInfo1 : IsReady(_comp, _player.SkillInfo2) ? _player.SkillInfo2 : null;
            if (skillInfo == null)
                return;
            _m_Logic.CreateEntity().AddPlayerSkillCommand(new PlayerSkillCommandComponent { PlayerComp = _comp, SkillInfo = skillInfo });
        }

        private bool IsReady(Comp _comp, PlayerSkillInfo _skillInfo)
        {
            return _skillInfo != null && _skillInfo.SkillType != 0 && _m_Contexts.meta.service.I.SkillUtils.IsCanReleaseGlobalSkill(_m_Logic, _comp, _skillInfo);
        }
    }
}
