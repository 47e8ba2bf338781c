using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle {
	/// <summary>
	/// The most a heal can bring a hero back to; wounds lower it by the share of soldiers lost for good.
	/// </summary>
	[Logic]
	public class HPLimitComponent : IComponent {
		public FP CurLimit;
	}
}
