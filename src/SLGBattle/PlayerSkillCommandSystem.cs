/*
 * Defines the recorded player-skill command and the system that runs it. For each command it sets
 * the skill info's IsRelease to true. It then hands the side and the skill info to
 * SkillUtils.ReleaseGlobalSkill, without looking up any caster entity.
 */
using Entitas;


namespace SLGBattle {
	[Logic]
	public class PlayerSkillCommandComponent : IComponent, IRecord {
		public Comp PlayerComp;
		public PlayerSkillInfo SkillInfo;
	}

	public class PlayerSkillCommandSystem : CommandReactiveSystem<PlayerSkillCommandComponent> {
		private LogicContext _m_Logic;
		private MetaContext _m_Meta;
		private Contexts _m_Contexts;

		public PlayerSkillCommandSystem (Contexts contexts) : base (contexts) {
			_m_Logic = contexts.logic;
			_m_Meta = contexts.meta;
			_m_Contexts = contexts;
		}

		protected override void ExecuteCommand (LogicEntity entity,PlayerSkillCommandComponent commandComponent) {

			CastSkill (_m_Logic, commandComponent);
		}

		private void CastSkill (LogicContext _context, PlayerSkillCommandComponent _skill) {
			// IsRelease is set on the component's own skill info before the release call, so both
			// that call and the copy recorded afterwards see it as true.
			_skill.SkillInfo.IsRelease = true;
			_m_Meta.service.I.SkillUtils.ReleaseGlobalSkill (_m_Contexts,_skill.PlayerComp, _skill.SkillInfo);
		}
	}
}
