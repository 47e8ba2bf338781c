/*
 * Logic component with a follow id and a z value; apparatus actors start with both at 0.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;


namespace SLGBattle {
	[Logic]
	public class FollowComponent : IComponent {
		public uint FollowId;
		public FP FollowPosZ;
	}
}
