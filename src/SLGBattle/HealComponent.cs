using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle {
	/// <summary>
	/// One heal on its own entity; WoundSystem listens for it and applies it.
	/// </summary>
	[Logic, Event(false)]
	public class HealComponent : IComponent {
		public FP HealValue;
		public int SkillID;
		public uint AttackInstanceId;
		public uint InjuredInstanceId;
		public BRIDAVEXSpecialHurtTipType HurtTipType;
		public bool IsCastSkill;
	}
}
