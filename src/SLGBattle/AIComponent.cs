/*
 * Holds a logic entity's parsed MainAIRef; Id is a primary index, so each value maps to one
 * entity.
 */
using Entitas;  
using XLua;     
using Entitas.CodeGeneration.Attributes;
 
namespace SLGBattle
{
   
    [Logic]
    public class AIComponent : IComponent
    {
        [PrimaryEntityIndex]
        public int Id;
        public MainAIRef aiRef;
    }
}
