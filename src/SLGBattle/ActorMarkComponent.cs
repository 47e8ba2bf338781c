using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle {
	/// <summary>
	/// Side, battleground and actor type in one number (SkillUtils.GetActorTypeMark), so one index
	/// lookup finds e.g. every army of the defender on battleground 2.
	/// </summary>
	[Logic]
	public class ActorMarkComponent : IComponent {
		[EntityIndex]
		public int Value;
	}
}
