/*
 * Assembles the per-frame battle logic as one Entitas feature. Child systems run in the order
 * added, so commands are handled first. Then come battle flow, skills and damage, movement, buffs
 * and dots, player skills, destruction, AI and events, with auto-fight running last in each frame.
 */
using Entitas;
using UnityEngine;

namespace SLGBattle
{
    public sealed class LogicSystems : Feature
    {
        public LogicSystems(Contexts _contexts):base("Logic Systems")
        {
            // A nested feature, so all three of its command systems finish before battle flow
            // starts in the same frame.
            Add(new CommandSystems(_contexts)); // 命令 

            // 战场控制
            Add(new BattleBeginSystem(_contexts));
            Add(new BattleGamePlaySystem(_contexts));
            Add(new BattleOverSystem(_contexts));

            // 技能和BUFF
            Add(new SkillSystem(_contexts));
            Add(new DelaySkillEffectSystem(_contexts));
            Add(new SkillCoolDownSystem(_contexts));
            Add(new WoundSystem(_contexts));
            Add(new ActorDeadSystem(_contexts));

            Add(new RVO_MoveSystem(_contexts));
            Add(new MoveSystem(_contexts));
            Add(new BulletSystem(_contexts));
            Add(new BuffSystem(_contexts));
            Add(new DotSystem(_contexts));

            Add(new PlayerSkillSystem(_contexts));  // 玩家控制技能
            Add(new DestroySystem(_contexts));
            Add(new ActorAISystem(_contexts));
            Add(new EventSystems(_contexts));

            Add(new AutoFightSystem(_contexts)); // 自动战斗
        }
    }
}
