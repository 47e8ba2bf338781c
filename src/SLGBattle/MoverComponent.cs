using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle {
	/// <summary>
	/// Flag: the actor can move (every actor but buildings and towers).
	/// </summary>
	[Logic]
	public sealed class MoverComponent : IComponent {
	}
}
