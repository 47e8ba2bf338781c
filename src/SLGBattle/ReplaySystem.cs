/*
 * Replays recorded commands. The constructor captures the record from meta replay data if it
 * exists, and Initialize copies its entries into a working list. On each Execute before the battle
 * is Over, every entry whose frame has been reached becomes a new logic entity with the matching
 * command component. Consumed entries are then removed from the front of the list. Entries must be
 * in ascending frame order, because the scan stops at the first future entry.
 */
using System.Collections.Generic;
using Entitas;

namespace SLGBattle
{
    public sealed class ReplaySystem : IInitializeSystem, IExecuteSystem, ITearDownSystem
    {
		private LogicContext m_logic;
		private MetaContext m_meta;
        private BattleRecord _recordData;
        List<RecordData> _m_RecordDataList = new List<RecordData>();
        public ReplaySystem(Contexts contexts)
        {
            m_logic = contexts.logic;
			m_meta = contexts.meta;
            if (m_meta != null && m_meta.hasReplayData)
			{
				// The record is read once here; replay data set after construction is not picked
				// up.
				_recordData = m_meta.replayData.RecordData;
			}
        }

        public void Initialize()
        {
            _m_RecordDataList.Clear();
            if (_recordData == null)
            {
                return;
            }
            _m_RecordDataList.Clear();

            for (var i = 0; i < _recordData.Data.Count; i++)
            {
                _m_RecordDataList.Add(_recordData.Data[i]);
            }
        }

        public void Execute()
        {
            if (_recordData == null)
            {
                return;
            }
            if (m_logic == null ||!m_logic.hasTime)
            {
                return;
            }
            var frameCount = m_logic.time.FrameCount;
            if (m_logic.battleState.BattleState == BattleState.Over)
            {
                return;
            }
            // Counts consumed entries from the front, including ones whose type is unknown. At
            // frame 10, with entries at 8, 10 and 12, the first two are applied and removed and 12
            // stays.
            int index = 0;
            for (int i = 0; i < _m_RecordDataList.Count; i++)
            {
                var record = _m_RecordDataList[i];
                if (frameCount < record.FrameCount)
                {
                    break;
                }
                switch (record.ComponentType)
                  {
					case "PlayerSkillCommand": 	
					    var comp2 = Services.JsonService.FromJson<PlayerSkillCommandComponent>(record.ComponentInfo);
					    if (comp2 != null)
					    {
						    m_logic.CreateEntity().AddPlayerSkillCommand(comp2);
					    }
					    else
					    {
						    // A failed parse only logs; the entry is still counted and dropped.
						    Services.Debug.LogError("无法反序列化 PlayerSkillCommand");
					    }
						    break;
                    case "CastSkillCommand":
                        var comp14 = Services.JsonService.FromJson<CastSkillCommandComponent>(record.ComponentInfo);
                        if (comp14 != null)
                        {
                            m_logic.CreateEntity().AddCastSkillCommand(comp14);
                        }
                        else
                        {
                            // As above, the entry is consumed even when it cannot be parsed.
                            Services.Debug.LogError("无法反序列化 CastSkillCommand");
                        }
						break;
                }

                index++;
            }
            if (index > 0)
            {
                _m_RecordDataList.RemoveRange(0, index);
            }
        }

        public void TearDown()
        {
            // Clearing the working list stops further commands from being replayed.
            _m_RecordDataList.Clear();
        }
	}
}
