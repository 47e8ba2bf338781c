/*
 * Reacts to logic entities matching PrepareState; Filter lets every collected entity through to
 * Execute.
 */
using System.Collections.Generic;
using Entitas;

namespace SLGBattle.View
{
	public class CameraFlowZoomViewSystem : ReactiveSystem<LogicEntity>
	{
		private readonly LogicContext _m_logic;
		public CameraFlowZoomViewSystem(Contexts _contexts) : base (_contexts.logic)
		{
			_m_logic = _contexts.logic;
		}
		
		protected override void Execute(List<LogicEntity> _entities)
		{
		}

		protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> _context)
		{
			// Passing only a matcher means the collector uses the default Added event.
			return _context.CreateCollector(LogicMatcher.PrepareState);
		}

		protected override bool Filter(LogicEntity _entity)
		{
			return true;
		}
	}
}
