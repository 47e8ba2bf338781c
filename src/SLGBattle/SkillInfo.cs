/*
 * Logic component with one private list of SkillLevel records and no other members.
 */
using System.Collections.Generic;
using SLGGame.RefData;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle {
	[Logic]
	public class SkillInfo : IComponent {
		List<SkillLevel> SkillLevelList;
	}
}
