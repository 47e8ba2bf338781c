/*
 * Creates bullet views: when a logic entity gains a bullet instance, the reactive collector
 * gathers it, Filter keeps it only if the instance is still present, and Execute passes the
 * instance to the game view service reached through the meta context.
 */
using System.Collections.Generic;
using Entitas;

namespace SLGBattle.View
{
	public class BulletCreateViewSystem : ReactiveSystem<LogicEntity>
	{
		private readonly ViewContext _viewContext;
		private readonly LogicContext _m_logic;
		private readonly MetaContext _m_MetaContext;
		/// <summary>
		/// The base receives the logic context, so the trigger collector is built on logic
		/// entities.
		/// </summary>
		public BulletCreateViewSystem(Contexts _contexts) : base(_contexts.logic)
		{
			_viewContext = _contexts.view;

			_m_logic = _contexts.logic;
			_m_MetaContext = _contexts.meta;
		}
		
		protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> _context)
		{
			return _context.CreateCollector(LogicMatcher.BulletInstance.Added());
		}

		/// <summary>
		/// A collected entity may lose its bullet instance before Execute runs; this check skips
		/// such entities.
		/// </summary>
		protected override bool Filter(LogicEntity _entity)
		{
			return _entity.hasBulletInstance;
		}

		protected override void Execute(List<LogicEntity> _entities)
		{
			for (int i = 0; i < _entities.Count; i++)
			{
				LogicEntity entity = _entities[i];
				BulletInstanceComponent bulletInst = entity.bulletInstance;
				_m_MetaContext.service.I.gameViewService.CreateBulletView(bulletInst);
			}	
		}
	}
}
