using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle {
	/// <summary>
	/// A hero's shields; wounds use them up from the last one back.
	/// </summary>
	[Logic]
	public sealed class ShieldManageComponent : IComponent {
		public uint HeroInstanceId;
		public List<ShieldInfo> ShieldInfoList;
	}
}
