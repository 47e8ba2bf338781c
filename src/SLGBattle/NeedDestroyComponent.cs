using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle {
	/// <summary>
	/// Destroy the entity once DelayTime has run down (DestroySystem).
	/// </summary>
	[Logic]
	public class NeedDestroyComponent : IComponent {
		public FP DelayTime;
	}
}
