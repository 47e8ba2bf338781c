using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle {
	/// <summary>
	/// A soldier's chase of another actor, steered around the crowd by the RVO simulator.
	/// </summary>
	[Logic]
	public class RVOMoveComponent : IComponent {
		public uint BeginID;
		public uint TargetID;
		public FP KeepDis;
	}
}
