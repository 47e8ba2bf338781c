/*
 * Field-free flag component: whether an entity has it is the only information.
 */
using Entitas;  
using XLua;     
 
namespace SLGBattle
{
     [Logic]
    public class AiEnableComponent : IComponent
    {
    }
}
