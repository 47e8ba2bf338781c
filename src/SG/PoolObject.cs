using UnityEngine;

namespace SG
{
    /// <summary>
    /// The empty menu path hides this marker from Add Component, and only one is allowed per
    /// object.
    /// </summary>
    [AddComponentMenu("")]
    [DisallowMultipleComponent]
    public class PoolObject : MonoBehaviour
    {

        //Keep track on which pool this object was created from
        public string poolName;
        //Is this object pooled?
        public bool isPooled = false;

    }
}
