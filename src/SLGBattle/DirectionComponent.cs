/*
 * Direction as three FP components; adding or replacing it raises context events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;
using XLua;     

namespace SLGBattle
{
     [Logic]
     [Event(false)]
    public class DirectionComponent : IComponent
    {
        public FP x;
        public FP y;
        public FP z;
    }
}
