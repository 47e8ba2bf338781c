/*
 * Collects battle setup into one Entitas feature whose systems run in order: input emission,
 * battle init, level load, actor load, then AI load.
 */
using Entitas;
using UnityEngine;
using SLGBattle.Input;

namespace SLGBattle
{
    public sealed class InitSystems : Feature
    {
        public InitSystems(Contexts _contexts):base("Init Systems")
        {
            Add(new EmitInputSystem(_contexts));
            Add(new BattleInitSystem(_contexts));
            Add(new LoadLevelSystem(_contexts));
            Add(new LoadActorsSystem(_contexts));
            Add(new LoadAISystem(_contexts));
        }
    }
}
