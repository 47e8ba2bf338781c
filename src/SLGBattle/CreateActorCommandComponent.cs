/*
 * Command carrying the ActorCreateInfo that CreateActorCommandSystem turns into a new actor
 * entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


namespace SLGBattle {
	[Logic]
	public class CreateActorCommandComponent : IComponent {
		public ActorCreateInfo ActorCreateInfo;
	}
}
