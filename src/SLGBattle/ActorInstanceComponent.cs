/*
 * Core logic component for a spawned actor. The InstanceId primary index lets systems fetch one
 * entity by id, and the BattlegroundID index groups actors by battleground.
 * CreateActorCommandSystem fills it from the table copies and the create info.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

using SLGGame.RefData;
using TrueSync;
namespace SLGBattle {
	[Logic]
	public class ActorInstanceComponent : IComponent {
		[PrimaryEntityIndex]
		public uint InstanceId;
		public ActorData ActorRef;
		public ActorLvlData ActorLvlRef;
		public int AiRefId;
		public int ArmyRefID;
		[EntityIndex]
		public int BattlegroundID;
		public int TeamIndex;
		public TSVector2 BirthPos;
		public TSVector2 PreparePos;
		public Comp Comp;
		public ActorProperties Properties;
	}
}
