/*
 * Flag component marking a logic entity as dead; CastSkillCommandSystem refuses to cast for it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


namespace SLGBattle {
	[Event(false), Logic]
	public class ActorDeadComponent : IComponent {
	}
}
