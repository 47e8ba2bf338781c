using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle {
	/// <summary>
	/// Flag: DestroySystem destroys the entity in its cleanup.
	/// </summary>
	[Logic]
	public sealed class DestroyCompleteComponent : IComponent {
	}
}
