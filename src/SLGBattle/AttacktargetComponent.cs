/*
 * Logic component holding the current target's instance id; 0 means there is no target.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


namespace SLGBattle {
	[Logic]
	public class AttacktargetComponent : IComponent {
		[EntityIndex]
		public uint AttackTargetId;
	}
}
