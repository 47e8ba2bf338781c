using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle {
	/// <summary>
	/// The actor's skills still cooling down (SkillCoolDownSystem counts them down).
	/// </summary>
	[Logic]
	public class SkillCooldownComponent : IComponent {
		public List<SkillCooldown> CooldownData;
	}
}
