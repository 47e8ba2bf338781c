using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle {
	/// <summary>
	/// A hero's running dots, newest first.
	/// </summary>
	[Logic]
	public sealed class DotManageComponent : IComponent {
		public uint HeroInstanceId;
		public List<DotInfo> DotInfoList;
	}
}
