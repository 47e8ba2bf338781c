using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle {
	/// <summary>
	/// The battle's record: written while recording, read when replaying.
	/// </summary>
	[Meta, Unique]
	public sealed class ReplayDataComponent : IComponent {
		public BattleRecord RecordData;
	}
}
