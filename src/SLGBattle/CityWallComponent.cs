/*
 * Single logic-context flag that is set to true when a building actor is created.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


namespace SLGBattle {
	[Logic,Unique, Event(false, EventType.Removed)]
	public class CityWallComponent : IComponent {
		public bool HasCityWallActor;
	}
}
