using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle {
	/// <summary>
	/// Damage and heal totals per actor instance, for the battle record.
	/// </summary>
	[Logic, Unique]
	public class SkillDamageAllInfoComponent : IComponent {
		public Dictionary<uint, SkillDamageInfo> DicSkillDamageAllInfo;
	}
}
