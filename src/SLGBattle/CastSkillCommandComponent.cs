/*
 * Command asking one actor to cast one skill; IRecord lets the base system record it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


namespace SLGBattle {
	[Logic]
	public class CastSkillCommandComponent : IComponent , IRecord {
		public uint ActorInstanceId;
		public int SkillId;

	}
}
