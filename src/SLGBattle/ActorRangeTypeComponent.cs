using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle {
	/// <summary>
	/// Side, battleground, actor type and melee/ranged in one number (SkillUtils.GetActorRangeMark).
	/// </summary>
	[Logic]
	public class ActorRangeTypeComponent : IComponent {
		[EntityIndex]
		public int Value;
	}
}
