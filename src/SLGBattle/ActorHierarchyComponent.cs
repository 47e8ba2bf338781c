/*
 * Single logic-context component holding one hero instance id and a layer value.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


namespace SLGBattle {
	[Logic,Unique, Event(false)]
	public class ActorHierarchyComponent : IComponent{
		public uint HeroInstanceId;
		public int Layer;
	}
}
