/*
 * Holds an entity's ESLGActorState; Event(true) binds its change events to that entity.
 */
using Entitas;  
using Entitas.CodeGeneration.Attributes;
using XLua;     
 
namespace SLGBattle
{
     [Logic]
     [Event(true)]
public sealed class ActorStateComponent : IComponent
{
    public SLGGame.ESLGActorState ActorState;
}
}
