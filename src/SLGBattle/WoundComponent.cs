using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle {
	/// <summary>
	/// One hit (BattleUtils.CreateWoundComponent); WoundSystem applies it to the injured actor.
	/// </summary>
	[Logic]
	public class WoundComponent : IComponent {
		public int SkillID;
		public SLGGame.RefData.Effect EffectData;
		public FP DamageValue;
		public uint AttackInstanceId;
		public uint InjuredInstanceId;
		public int AttackInRefID;
		public BRIDAVEXSpecialHurtTipType HurtTipType;
		public BRIDAVEXDmgType DmgType;
	}
}
