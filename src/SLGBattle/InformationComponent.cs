/*
 * Logic component with three float HP figures per instance id, indexed so entities can be found by
 * that id.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


namespace SLGBattle {
	[Logic, Event(false)]
	public class InformationComponent : IComponent {
		[EntityIndex]
		public uint InstanceId;
		public float RemainingHP;
		public float WoundedHP;
		public float BekilledHP;
	}
}
