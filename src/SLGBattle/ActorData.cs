/*
 * Copies one Actor reference-table record into a plain struct, so battle logic can keep an actor's
 * settings on an entity without holding the table record. The constructor reads each field once.
 * It unwraps BulletOffset and HitOffset with .Value and casts each indexed AttackActorType entry
 * to int into a new list.
 */
using System.Collections.Generic;
using SLGGame.RefData;

namespace SLGBattle {
	public struct ActorData{
		public int Id;
		public EnumActorType ActorType;
		public float AttackInterval;
		public StructBulletPos BulletOffset;
		public StructBulletPos HitOffset;
		public int Radius;
		public bool IgnoreCollide;
		public EnumHeroModelType ModelType;
		public float FootHeight;
		public float CenterHeight;
		public float HeadHeight;
		public EnumHeroAttackType HeroAttackType;
		public float SilhouetteTime;
		public List<int> AttackActorTypeList;
		public EnumArmyKindType ArmyKindtype;
		public ActorData(Actor _data){
			Id = _data.Id;
			ActorType = _data.ActorType;
			AttackInterval = _data.AttackInterval;
			BulletOffset = _data.BulletOffset.Value;
			HitOffset = _data.HitOffset.Value;
			Radius = _data.Radius;
			IgnoreCollide = _data.IgnoreCollide;
			ModelType = _data.ModelType;
			FootHeight = _data.FootHeight;
			CenterHeight = _data.CenterHeight;
			HeadHeight = _data.HeadHeight;
			HeroAttackType = _data.HeroAttackType;
			SilhouetteTime = _data.SilhouetteTime;
			// The list is a reference inside a struct, so every copy of this ActorData shares the
			// same list instance.
			AttackActorTypeList = new List<int>();
			for (var i = 0; i < _data.AttackActorTypeLength; i++) {
                AttackActorTypeList.Add((int) _data.AttackActorType(i));
			}
			ArmyKindtype = _data.ArmyKindtype;
		}
	}
}
