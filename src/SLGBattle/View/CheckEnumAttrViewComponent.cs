/*
 * Unique View-context component that holds per-hero attribute readings for the attacking side and
 * the defending side.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;
namespace SLGBattle.View
{
    /// <summary>
    /// 战斗模块
    /// </summary>
    [View, Unique]
    public class CheckEnumAttrViewComponent : IComponent
    {
        public List<CheckAttrValue> AttackerHero;
        public List<CheckAttrValue> DefenderHero;
    }
}
