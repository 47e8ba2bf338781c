using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle {
	/// <summary>
	/// A walk to a fixed ground point; MoveSystem steps it each tick.
	/// </summary>
	[Logic]
	public class MoveComponent : IComponent {
		public TSVector2 Begin;
		public TSVector2 Target;
	}
}
