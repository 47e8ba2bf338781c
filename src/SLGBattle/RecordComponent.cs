using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle {
	/// <summary>
	/// A command to record: the command's entity, its component index and the component.
	/// </summary>
	[Meta, Event(false)]
	public sealed class RecordComponent : IComponent {
		public LogicEntity commandEntity;
		public int commandComponentIndex;
		public IComponent commandComponent;
	}

	/// <summary>
	/// Marks the command components that RecorderSystem keeps and ReplaySystem plays back.
	/// </summary>
	public interface IRecord {
	}
}
