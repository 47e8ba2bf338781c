/*
 * Groups the three command systems into one Entitas feature, which runs them in the order added:
 * actor creation, skill casting, then player skill.
 */
using Entitas;
using UnityEngine;

namespace SLGBattle
{
	public sealed class CommandSystems : Feature
	{
		public CommandSystems(Contexts contexts) : base("命令系统")
		{
            Add(new CreateActorCommandSystem(contexts));
            Add(new CastSkillCommandSystem(contexts));
            Add(new PlayerSkillCommandSystem(contexts));
        }
	}
}
