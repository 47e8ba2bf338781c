/*
 * Links an actor to its owner's id, indexed so all actors with one owner can be found.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


namespace SLGBattle {
	[Logic]
	public class SummonerComponent : IComponent {
		[EntityIndex]
		public uint OwnerId;
	}
}
