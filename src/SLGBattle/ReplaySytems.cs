/*
 * Wraps the single replay system in its own Entitas feature.
 */
using Entitas;
using UnityEngine;

namespace SLGBattle
{
	public sealed class ReplaySytems : Feature
	{
		public ReplaySytems(Contexts _contexts):base("Replay System")
		{
            Add(new ReplaySystem(_contexts));
        }
	}
}
