using Entitas;
using XLua;     
namespace SLGBattle
{
     /// <summary>
     /// Holds the on-place flag. It has no Event attribute, so changing it raises no listener
     /// callback.
     /// </summary>
     [Logic]
    public class ActorOnPlaceMarkComponent : IComponent
    {
        public bool IsOnPlace;
    }
}
