/*
 * Orients a marching air ship along its path and prepares the soldiers it carries. InitInfo takes
 * the path's direction and uses GetDirection to sort it into one of eight 45-degree sectors. It
 * rotates the ship to the path angle and passes the resulting flip flag and base animation
 * direction to every soldier display. It then resets each exhibit point to zero world rotation,
 * ranks the points by world height and spaces them along local z so that lower points get smaller
 * depth values. The path object is kept so GetMarchingPathMono can return it later.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// Serializable so instances can be filled in from the Unity inspector; pairs an animation
    /// direction with a 2D relative position.
    /// </summary>
    [Serializable]
    public class DirectionPos
    {
        public BRIDAVEXAnimDirection Direction;
        public Vector2 RelativePos;
    }

    /// <summary>
    /// One seat on the ship: two optional display components plus the exhibit point whose rotation
    /// and depth InitInfo rewrites.
    /// </summary>
    [Serializable]
    public class SoldierPos
    {
        public MarchingShowMono DefaultSoldier;
        public MarchingShowMono Soldier;
        public GameObject ExhibitPos;

    }

    public class MarchingAirShipMono : MonoBehaviour
    {
        /// <summary>
        /// Soldier and DefaultSoldier may be null in any entry, but ExhibitPos is dereferenced
        /// unconditionally and must be set.
        /// </summary>
        public List<SoldierPos> SoldierList;
        private MarchingPathMono _m_MarchingPathMono;
        /// <summary>
        /// Scratch list of (index, world Y) pairs, cleared and refilled on every InitInfo call.
        /// </summary>
        private List<SoldierSort> _soldierListYPos;

        public MarchingAirShipMono()
        {
            _soldierListYPos= new List<SoldierSort>(4);
        }

        #region 接口
        public MarchingPathMono GetMarchingPathMono()
        {
            return _m_MarchingPathMono;
        }

        /// <summary>
        /// _pathInfo must be non-null because its DirectionNor is read right away; the ship
        /// rotation is set before soldiers are processed.
        /// </summary>
        public void InitInfo(Vector3 _starPos, MarchingPathType _marchingPathType, MarchingPathMono _pathInfo)
        {
            _m_MarchingPathMono = _pathInfo;
            float rotateZ = 0;
            bool flip;
            BRIDAVEXAnimDirection posDirection;
            BRIDAVEXAnimDirection baseDirection = GetDirection(_starPos, _pathInfo.DirectionNor, out flip, out posDirection, out rotateZ);
            Vector3 angle = new Vector3(0,0, rotateZ);
            // Rotating first matters: the exhibit world positions read in the loop below already
            // reflect the ship's new angle.
            this.transform.localEulerAngles = angle;
            _soldierListYPos.Clear();
            for (int i = 0; i < this.SoldierList.Count; i++)
            {
                if (this.SoldierList[i].Soldier != null)
                {
                    this.SoldierList[i].Soldier.InitInfo(flip, baseDirection, _marchingPathType, _pathInfo);
                }
                if (this.SoldierList[i].DefaultSoldier != null)
                {
                    this.SoldierList[i].DefaultSoldier.InitInfo(flip, baseDirection, _marchingPathType, _pathInfo);
                }
                // Setting world euler angles to zero cancels the ship's rotation, so each exhibit
                // point stays upright whatever the path angle.
                this.SoldierList[i].ExhibitPos.transform.eulerAngles = Vector3.zero;
                SoldierSort sort;
                sort.Index = i;
                Vector3 pos = this.SoldierList[i].ExhibitPos.transform.position;
                sort.PosY = pos.y;
                _soldierListYPos.Add(sort);
            }
            // Ascending by world Y with ties returning 0; List.Sort is not stable, so the order of
            // equal heights is not guaranteed.
            _soldierListYPos.Sort((_a1, _a2) =>
            {
                if (_a1.PosY < _a2.PosY)
                {
                    return -1;
                }
                else if (_a1.PosY > _a2.PosY)
                {
                    return 1;
                }
                return 0;
            });
            for (var i = 0; i < _soldierListYPos.Count; i++)
            {
                var one = _soldierListYPos[i];
                var index = one.Index;
                // Depth is 0.01 times the rank. For Y values 2, -1 and 0.5, the point at -1 gets z
                // 0, the one at 0.5 gets 0.01 and the one at 2 gets 0.02; x and y stay as they
                // were.
                this.SoldierList[index].ExhibitPos.transform.localPosition = new Vector3(this.SoldierList[index].ExhibitPos.transform.localPosition.x, this.SoldierList[index].ExhibitPos.transform.localPosition.y, 0.01f*i);
            }
        }

        #endregion
        #region 逻辑
        /// <summary>
        /// Buckets the direction into 45-degree sectors centred on the eight compass directions.
        /// Left-side sectors return their right-facing counterpart, and _flip tells the caller
        /// which side was hit.
        /// </summary>
        private BRIDAVEXAnimDirection GetDirection(Vector3 _starPos, Vector3 _direction, out bool _flip, out BRIDAVEXAnimDirection _posDirection, out float _rotateZ)
        {
            // The z of right × direction equals direction.y, so its sign chooses the upper or
            // lower half-plane.
            Vector3 cross = Vector3.Cross(new Vector3(1, 0, 0), _direction);
            // Unsigned angle in 0..180 degrees between right and the direction's x/y; z is
            // dropped.
            float value = Vector2.Angle(Vector2.right, _direction);
            if (cross.z > 0)
            {
                //右上
                if (value < 22.5f)
                {
                    //右
                    _flip = true;
                    _posDirection = BRIDAVEXAnimDirection.RIGHT;
                    _rotateZ = value;
                    return BRIDAVEXAnimDirection.RIGHT;

                }
                else if (value < 67.5f)
                {
                    //右上
                    _flip = true;
                    _posDirection = BRIDAVEXAnimDirection.UP_RIGHT;
                    _rotateZ = value;
                    return BRIDAVEXAnimDirection.UP_RIGHT;
                }
                else if (value < 112.5f)
                {
                    //上
                    _flip = true;
                    _posDirection = BRIDAVEXAnimDirection.UP;
                    _rotateZ = value;
                    return BRIDAVEXAnimDirection.UP;
                }
                else if (value < 157.5f)
                {
                    //左上
                    _flip = false;
                    // Example: a normalized (-1, 1) gives an angle of 135, so _posDirection is
                    // UP_LEFT, the return value is UP_RIGHT, _flip is false and _rotateZ is 135.
                    _posDirection = BRIDAVEXAnimDirection.UP_LEFT;
                    _rotateZ = value;
                    return BRIDAVEXAnimDirection.UP_RIGHT;
                }
                else
                {
                    //左
                    _flip = false;
                    _posDirection = BRIDAVEXAnimDirection.LEFT;
                    _rotateZ = value;
                    return BRIDAVEXAnimDirection.RIGHT;
                }
            }
            else if (cross.z < 0)
            {
                //右下
                if (value < 22.5f)
                {
                    //右
                    _flip = true;
                    _posDirection = BRIDAVEXAnimDirection.RIGHT;
                    // The lower half uses a negative rotation; a normalized (1, -1) gives an angle
                    // of 45, so the result is DOWN_RIGHT with _rotateZ -45.
                    _rotateZ = -value;
                    return BRIDAVEXAnimDirection.RIGHT;

                }
                else if (value < 67.5f)
                {
                    //右下
                    _flip = true;
                    _posDirection = BRIDAVEXAnimDirection.DOWN_RIGHT;
                    _rotateZ = -value;
                    return BRIDAVEXAnimDirection.DOWN_RIGHT;
                }
                else if (value < 112.5f)
                {
                    //下
                    _flip = false;
                    _posDirection = BRIDAVEXAnimDirection.DOWN;
                    _rotateZ = -value;
                    return BRIDAVEXAnimDirection.DOWN;
                }
                else if (value < 157.5f)
                {
                    //左下
                    _flip = false;
                    _posDirection = BRIDAVEXAnimDirection.DOWN_LEFT;
                    _rotateZ = -value;
                    return BRIDAVEXAnimDirection.DOWN_RIGHT;
                }
                else
                {
                    //左
                    _flip = false;
                    _posDirection = BRIDAVEXAnimDirection.LEFT;
                    _rotateZ = -value;
                    return BRIDAVEXAnimDirection.RIGHT;
                }
            }
            else
            {
                // Reached only when y is exactly zero. The exact comparisons match unit-length
                // horizontal vectors only; any other x, including a zero vector, falls through to
                // DOWN with no rotation.
                if (_direction.x == -1)
                {
                    _flip = false;
                    _posDirection = BRIDAVEXAnimDirection.LEFT;
                    _rotateZ = 180f;
                    return BRIDAVEXAnimDirection.RIGHT;
                }
                else if (_direction.x == 1)
                {
                    _flip = true;
                    _posDirection = BRIDAVEXAnimDirection.RIGHT;
                    _rotateZ = 0;
                    return BRIDAVEXAnimDirection.RIGHT;

                }
                else
                {
                    _flip = true;
                    _posDirection = BRIDAVEXAnimDirection.DOWN;
                    _rotateZ = 0;
                    return BRIDAVEXAnimDirection.DOWN;
                }
            }
        }
        #endregion
    }
}
