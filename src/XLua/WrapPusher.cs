// Generated-style pushers that the wraps and bridges call (translator.Push<Type>): one per enum or
// struct, each handing the value to the translator (enum values keep one userdata per value).
using RealStatePtr = System.IntPtr;

namespace XLua
{
    public partial class ObjectTranslator
    {
        public void PushSLGGameRefDataEnumActivityAltarType(RealStatePtr L, SLGGame.RefData.EnumActivityAltarType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumActivitySumary(RealStatePtr L, SLGGame.RefData.EnumActivitySumary val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumActivityType(RealStatePtr L, SLGGame.RefData.EnumActivityType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumActorCampType(RealStatePtr L, SLGGame.RefData.EnumActorCampType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumActorType(RealStatePtr L, SLGGame.RefData.EnumActorType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumAltarType(RealStatePtr L, SLGGame.RefData.EnumAltarType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumAppAttribute(RealStatePtr L, SLGGame.RefData.EnumAppAttribute val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumArmyKindType(RealStatePtr L, SLGGame.RefData.EnumArmyKindType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumArtifactAccess(RealStatePtr L, SLGGame.RefData.EnumArtifactAccess val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumAttribute(RealStatePtr L, SLGGame.RefData.EnumAttribute val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumBarracksType(RealStatePtr L, SLGGame.RefData.EnumBarracksType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameRefDataEnumBattleType(RealStatePtr L, SLGGame.RefData.EnumBattleType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameSlgMsgType(RealStatePtr L, SLGGame.SlgMsgType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameSpeedWinType(RealStatePtr L, SLGGame.SpeedWinType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameTeamType(RealStatePtr L, SLGGame.TeamType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameTimerTypeEnum(RealStatePtr L, SLGGame.TimerTypeEnum val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameUEWCGUISceneLoginViewEnum(RealStatePtr L, SLGGame.UEWCGUISceneLoginViewEnum val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameUGUISide(RealStatePtr L, SLGGame.UGUISide val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameWallItemType(RealStatePtr L, SLGGame.WallItemType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameWorldCityState(RealStatePtr L, SLGGame.WorldCityState val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameWorldMapMenuResType(RealStatePtr L, SLGGame.WorldMapMenuResType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameWorldMapMenuType(RealStatePtr L, SLGGame.WorldMapMenuType val)
        {
            PushAny(L, val);
        }
        
        public void PushSLGGameWorldMapResState(RealStatePtr L, SLGGame.WorldMapResState val)
        {
            PushAny(L, val);
        }
        
        public void PushUnityEngineColor(RealStatePtr L, UnityEngine.Color val)
        {
            PushAny(L, val);
        }
        
        public void PushUnityEngineVector2(RealStatePtr L, UnityEngine.Vector2 val)
        {
            PushAny(L, val);
        }
        
        public void PushUnityEngineVector3(RealStatePtr L, UnityEngine.Vector3 val)
        {
            PushAny(L, val);
        }
        
        public void PushXLuaGenFlag(RealStatePtr L, GenFlag val)
        {
            PushAny(L, val);
        }
        
        public void PushXLuaHotfixFlag(RealStatePtr L, HotfixFlag val)
        {
            PushAny(L, val);
        }
        
        public void PushXLuaLuaGCOptions(RealStatePtr L, LuaGCOptions val)
        {
            PushAny(L, val);
        }
        
        public void PushXLuaLuaTypes(RealStatePtr L, LuaTypes val)
        {
            PushAny(L, val);
        }
        
        public void PushXLuaOptimizeFlag(RealStatePtr L, OptimizeFlag val)
        {
            PushAny(L, val);
        }
        
    }
}
