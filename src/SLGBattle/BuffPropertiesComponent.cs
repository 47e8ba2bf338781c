/*
 * Per-hero ActorProperties for buffs, found by hero instance id through a primary index; heroes
 * start with an empty set.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


namespace SLGBattle {
	[Logic]
	public class BuffPropertiesComponent : IComponent {
		[PrimaryEntityIndex]
		public uint HeroInstanceId;

		public ActorProperties BuffActorProperties;
	}
}
