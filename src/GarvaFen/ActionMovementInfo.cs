/*
 * Plain data for one movement: movementSerialize, a position and processTime.
 */
namespace GarvaFen
{
    using UnityEngine;

    public class ActionMovementInfo
    {
        public int movementSerialize;
        public Vector3 position;
        public float processTime;
    }
}
