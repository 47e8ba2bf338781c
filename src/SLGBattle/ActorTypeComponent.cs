/*
 * Logic component storing the actor type, indexed so entities can be looked up by type.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

using SLGGame.RefData;

namespace SLGBattle {
	[Logic]
	public class ActorTypeComponent : IComponent {
		[EntityIndex]
		public EnumActorType Value;
	}
}
