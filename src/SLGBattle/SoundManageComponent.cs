/*
 * Unique list of sound ids to play; adding or replacing it raises context events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;


namespace SLGBattle
{
    [Logic]
    [Unique]
    [Event(false)]
    public class SoundManageComponent : IComponent
    {
        public List<int> PlaySoundID;
    }
}
