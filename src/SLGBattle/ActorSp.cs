/*
 * Logic component holding an actor's SP as FP; casting a skill resets it to 0.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

using SLGGame.RefData;

namespace SLGBattle {
	[Logic,Event(false)]
	public class ActorSp : IComponent {
		public FP Sp;

	}
}
