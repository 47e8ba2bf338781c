/*
 * Holds the logic, view and meta contexts and an attacker entity set that is looked up once in the
 * constructor. Execute only checks that the battle is in the Doing state and does nothing further;
 * Initialize and TearDown are empty. UpdateSoliderAttackFormationPos walks a hero's subordinate
 * army ids and switches AI on for each unit that exists and is not fighting.
 */
using System.Collections.Generic;
using Entitas;

namespace SLGBattle.View
{
    public class FormationViewSystem : IInitializeSystem, ITearDownSystem, IExecuteSystem
    {

        private LogicContext _m_logic;
        private ViewContext _m_view;
        private MetaContext _m_meta;

        private HashSet<LogicEntity> _actorGroup;

        public FormationViewSystem(Contexts _contexts)
        {
            _m_logic = _contexts.logic;
            _m_view = _contexts.view;
            _m_meta = _contexts.meta;

            // The set comes from an index lookup taken once at construction time.
            _actorGroup = _m_logic.GetEntitiesWithActorInstanceComp(Comp.Attacker);
        }



        public void Execute()
        {
            if (_m_logic.battleState.BattleState != BattleState.Doing)
                return;
        }

        private void UpdateSoliderAttackFormationPos(LogicEntity _heroEntity)
        {
            for (int i = 0; i < _heroEntity.subordinate.ArmySidList.Count; i++)
            {
                var _armySid = _heroEntity.subordinate.ArmySidList[i];

                var _entity = _m_logic.GetEntityWithActorInstanceInstanceId(_armySid);
                // An army id with no matching actor entity is skipped rather than treated as an
                // error.
                if (_entity == null)
                {
                    continue;
                }

                // Units already fighting keep their current AI state; only idle units get AI
                // switched on.
                if (_entity.isFighting)
                {
                    continue;
                }

                if (_entity.isAiEnable == false)
                {
                    _entity.isAiEnable = true;
                }
            }
        }

        #region IInitializeSystem

        public void Initialize()
        {
        }

        public void TearDown()
        {
        }

        #endregion
    }
}
