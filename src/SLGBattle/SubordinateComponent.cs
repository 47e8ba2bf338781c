/*
 * Logic component holding the ArmySidList, a list of uint ids.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;


namespace SLGBattle {
	[Logic]
	public class SubordinateComponent : IComponent {
		public List<uint> ArmySidList;
	}
}
