/*
 * Wraps the single recording system in its own Entitas feature.
 */
using Entitas;
using UnityEngine;

namespace SLGBattle
{
	public sealed class RecorderSystems : Feature
	{
		public RecorderSystems(Contexts _contexts):base("Recorder Systems")
		{
            Add(new RecorderSystem(_contexts));
        }
	}
}
