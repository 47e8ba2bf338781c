/*
 * Flag component with no fields; having it on a logic entity is the only data.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


namespace SLGBattle {
	[Logic]
	public sealed class ForceAttackComponent : IComponent {
	}
}
