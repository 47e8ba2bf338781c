/*
 * Extension methods that attach command components to a logic entity; ReplaySystem uses them to
 * rebuild recorded commands. The player-skill variant also moves the shared player skill state to
 * started before attaching its component.
 */
using Entitas;
using SLGGame.RefData;
using TrueSync;

namespace SLGBattle
{ 
    public static class CommandComponentExtension
    {
#pragma warning disable
       
        public static void AddCastSkillCommand(this LogicEntity logicEntity, CastSkillCommandComponent component)
        {
			// The CastSkillCommand entry in LogicComponentsLookup: recording names each command by
			// its index.
			var index = LogicComponentsLookup.CastSkillCommand;
            logicEntity.AddComponent(index, component);
        }

        public static void AddPlayerSkillCommand(this LogicEntity logicEntity, PlayerSkillCommandComponent component)
        {
			var index = LogicComponentsLookup.PlayerSkillCommand;
			// The skill ID comes from the command's skill type and level and is stored with the
			// state.
			var skillID=BattleUtils.GetPlayerSkillID(component.SkillInfo.SkillType, component.SkillInfo.SkillLvl);
			
			// The state is replaced only when it is not already started, so a second command
			// during a running skill keeps the first skill's ID.
			if ( Contexts.sharedInstance.logic.playerSkillState.PlayerSkillStatus != PlayerSkillState.PlayerSkillStart)
				Contexts.sharedInstance.logic.ReplacePlayerSkillState(PlayerSkillState.PlayerSkillStart,skillID);
			
            logicEntity.AddComponent(index, component);
        }
    }
}
