using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle {
	/// <summary>
	/// Move speed: Value times Coefficient per second.
	/// </summary>
	[Logic, Event(true)]
	public class ValocityComponent : IComponent {
		public FP Value;
		public FP Coefficient;
	}
}
