/*
 * Base classes for one-shot command systems on the logic context. CommandReactiveSystem<T>
 * collects entities that gain the T component and passes each to ExecuteCommand. When the
 * component implements IRecord and the meta context is recording outside replay, it records the
 * command. Each processed entity is then flagged isDestroyComplete.
 */
using System;
using System.Collections.Generic;
using Entitas;
using UnityEngine;


namespace SLGBattle {
	public abstract class LogicReactiveSystem : ReactiveSystem<LogicEntity> {
		protected LogicReactiveSystem (Contexts contexts) : base (contexts.logic) {
		}
	}

	public abstract class CommandReactiveSystem<T> :LogicReactiveSystem where T:IComponent{
		private readonly LogicContext _m_logic;
		private readonly MetaContext m_meta;

		protected CommandReactiveSystem (Contexts contexts) : base (contexts) {
			_m_logic = contexts.logic;
			m_meta = contexts.meta;
		}

		protected sealed override ICollector<LogicEntity> GetTrigger (
			IContext<LogicEntity> context) {
			return context.CreateCollector(LogicMatcher.AllOf(_indices));
		}

		protected sealed override bool Filter (LogicEntity entity) {
			return entity.HasComponent(ComponentIndex);
		}


		/// <summary>
		/// Instance field initializers run before the base constructor, which calls GetTrigger, so
		/// this array is ready in time. It reads the static ComponentIndex, which is set when the
		/// type is first used.
		/// </summary>
		private readonly int[] _indices = { ComponentIndex };
		protected sealed override void Execute (List<LogicEntity> entities) {
			foreach (var e in entities) {
				var component = e.GetComponent(ComponentIndex);
				
				ExecuteCommand (e,(T) component);
				
				// Recording and the destroy flag come after ExecuteCommand, so the recorded
				// component reflects any changes made while executing it.
				if (component is IRecord && m_meta.isRecorder && !m_meta.isReplay ) {
					MetaEntity _record = m_meta.CreateEntity ();
					_record.AddRecord (e, ComponentIndex, component);
				}

				e.isDestroyComplete = true;
			}
		}


		protected abstract void ExecuteCommand (LogicEntity entity, T commandComponent);


		/// <summary>
		/// Position of T in the generated list of logic component types; it serves as the component
		/// index for matching and lookups.
		/// </summary>
		private static readonly int ComponentIndex = Array.IndexOf (LogicComponentsLookup.componentTypes, typeof (T));
	}
}
