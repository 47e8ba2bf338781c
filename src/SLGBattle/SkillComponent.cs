using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle {
	/// <summary>
	/// One cast on its own entity: SkillSystem applies its effects at TriggerTime after CastTime and
	/// ends the cast after Duration. Indexed by caster, so a new cast can end the caster's old ones.
	/// </summary>
	[Logic]
	public class SkillComponent : IComponent {
		public SkillLevelData SkillData;
		public FP CastTime;
		public FP Duration;
		public FP TriggerTime;
		public bool IsTriggered;
		[EntityIndex]
		public uint CasterInstanceId;
		public uint TargetInstanceId;
		public int TriggerCount;
		public BRIDAVEXSpecialHurtTipType HurtTipType;
		public bool IsCastSkill;
		public TSVector Towards;
	}
}
