using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle {
	/// <summary>
	/// A chase of another actor until within KeepDis of it.
	/// </summary>
	[Logic]
	public class MoveTargetComponent : IComponent {
		public uint BeginID;
		public uint TargetID;
		public FP KeepDis;
	}
}
