using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle {
	/// <summary>
	/// Ground position (x, z as x, y), the full 3D position and the ground position before the last move.
	/// </summary>
	[Logic, Event(false)]
	public class PositionComponent : IComponent {
		public TSVector2 value;
		public TSVector PosV3;
		public TSVector2 OldValue;
	}
}
