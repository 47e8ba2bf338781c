using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle {
	/// <summary>
	/// Battle time: TimeSystem advances Time by a fixed step once the battle runs, and FrameCount
	/// counts the steps (records name their frame by it).
	/// </summary>
	[Logic, Unique]
	public class TimeComponent : IComponent {
		public FP BattleStartTime;
		public FP RealTime;
		public FP Time;
		public FP DeltaTime;
		public bool Simulation;
		public FP FrameCount;
		public FP BattleMaxDuration;
	}
}
