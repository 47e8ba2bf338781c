using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle {
	/// <summary>
	/// Flag: this battle records its commands; the recorder's listener and the replay data sit on its entity.
	/// </summary>
	[Meta, Unique]
	public sealed class RecorderComponent : IComponent {
	}

	/// <summary>
	/// Flag: this battle replays a record.
	/// </summary>
	[Meta, Unique]
	public sealed class ReplayComponent : IComponent {
	}

	/// <summary>
	/// Flag: the battle is skipped to its end (no sound, no victory walk).
	/// </summary>
	[Meta, Unique]
	public sealed class SkipComponent : IComponent {
	}

	/// <summary>
	/// Flag: the replay loads its actors without waiting for the views.
	/// </summary>
	[Meta, Unique]
	public sealed class FastLoadComponent : IComponent {
	}

}
