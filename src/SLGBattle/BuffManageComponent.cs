/*
 * Per-hero buff table keyed by long. The hero instance id is a primary index, so one entity is
 * found per hero.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;


namespace SLGBattle {
    [Logic,Event(false)]
	public sealed class BuffManageComponent : IComponent {
		[PrimaryEntityIndex]
		public uint HeroInstanceId;
		public Dictionary<long, BuffInfo> BuffDic;
	}
}
