/*
 * Logic component holding an actor's current hit points as a fixed-point FP value.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;


namespace SLGBattle {
	[Logic,Event(false)]
	public class ActorHp : IComponent {
        public FP Hp;
	}
}
