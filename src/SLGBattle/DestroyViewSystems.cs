/*
 * Bundles the view-side teardown systems into one Entitas feature, running the general
 * destroy-view system before the life-bar death view system.
 */
using Entitas;
using UnityEngine;
using SLGBattle.View;

namespace SLGBattle
{
	public sealed class DestroyViewSystems : Feature
	{
		public DestroyViewSystems(Contexts _contexts):base("Destroy ViewSystems")
		{
            Add(new DestroyViewSystem(_contexts));
            Add(new ActorLifeBarDeadViewSystem(_contexts));
        }
	}
}
