/*
 * Loads AI definitions for actors as they appear. Whenever an ActorInstance component is added,
 * the actor's level entry supplies an attack AI id and a defence AI id, and each becomes an AI
 * entity unless one with that id already exists. Parsed definitions are cached per id in this
 * system, so a later request for the same id skips reading and parsing.
 */
using Entitas;
using System.Collections.Generic;
using System.IO;
using SLGGame.RefData;
using SLGGame;

namespace SLGBattle
{
    public class LoadAISystem : ReactiveSystem<LogicEntity> 
    {
        readonly LogicContext _logic;

        Dictionary<int, MainAIRef> MainAIRefDic = new Dictionary<int, MainAIRef>();

        public LoadAISystem(Contexts contexts) : base(contexts.logic)
        {
            _logic = contexts.logic;
            MainAIRefDic.Clear();
        }

        protected override void Execute(List<LogicEntity> entities)
        {
            for (int i = 0; i < entities.Count; i++)
            {
                var entity = entities[i];
                var instance = entity.actorInstance;

                // Looked up by the actor reference id, not by the instance id.
                var actorlvl = ActorLvlTable.ActorLvlsByKey(instance.ActorRef.Id);

                LoadActorAI(actorlvl.AiId);
                LoadActorAI(actorlvl.DefenceAiId);
            }
        }

        protected override bool Filter(LogicEntity entity)
        {
            return true;
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> context)
        {
            return context.CreateCollector(LogicMatcher.ActorInstance.Added());
        }

        void LoadActorAI(int _aiID)
        {
            // Ids of 0 or below mean no AI and are skipped.
            if (_aiID <= 0){
                return;
            }

            var entity = _logic.GetEntityWithAI(_aiID);
            if (entity != null){
                return;
            }

            if (MainAIRefDic.ContainsKey(_aiID))
            {
                _logic.CreateEntity().AddAI(_aiID, MainAIRefDic[_aiID]);
                return;
            }

            MainAIRef mainAIRef = null;

            string content = string.Empty;

            string rName = "ai_" + _aiID;
            // With isRefLoadAB false the text is read from Resources/Refdata/AI/ai_<id>.txt under
            // the data path, so id 12 reads ai_12.txt; a missing file is logged and nothing is
            // cached. Otherwise the text is fetched under the same name from the game singleton.
            if (GarvaFen.ALSOGlobalSetting.Instance.isRefLoadAB == false)
            {
                string p = UnityEngine.Application.dataPath + "/Resources/Refdata/AI/" + rName + ".txt";
                if (!File.Exists(p))
                {
                    Services.Debug.LogError("ai file not exist" + _aiID + " Error!");
                    return;
                }
                using (StreamReader sr = new StreamReader(p))
                {
                    content = sr.ReadToEnd();
                    sr.Close();
                    sr.Dispose();
                }

                mainAIRef = MainAIRef.read(content, _aiID);
            
            }
            else
            {
                content = Singleton<WCGGame>.instance.GetAI(rName);
                
                mainAIRef = MainAIRef.read(content, _aiID);

            }
            // A null parse result is logged, then still cached and attached to a new AI entity.
            if (mainAIRef == null)
            {
                Services.Debug.LogError("ai " + _aiID + " is null!");
            }
            
            MainAIRefDic.Add(_aiID, mainAIRef);
            _logic.CreateEntity().AddAI(_aiID, mainAIRef);
        }
    }
}
