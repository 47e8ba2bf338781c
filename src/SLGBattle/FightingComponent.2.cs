using Entitas;  
using XLua;     
 
namespace SLGBattle
{
     /// <summary>
     /// Flag component. Its presence alone marks the entity, and it carries no data.
     /// </summary>
     [Logic]
    public class FightingComponent : IComponent
    {
    }
}
