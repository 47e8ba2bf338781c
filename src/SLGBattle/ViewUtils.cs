/*
 * Maps a world-space facing to one of five sprite directions plus a horizontal flip flag, measured
 * relative to where the game camera looks.
 */
using SLGGame;
using UnityEngine;

namespace SLGBattle
{
    public class ViewUtils
    {
        public static BRIDAVEXAnimDirection GetDirection(Vector3 _direction, out bool _flip, Comp _comp)
        {
            // Camera forward is flattened onto the ground plane, but _direction is not, so any
            // vertical part of it still adds to the angle.
            var _camera = WCGCameraController.instance.controlCamera.transform.forward;
            _camera.y = 0;
            var _position = Vector3.Cross(_camera, _direction);
            var angle = Vector3.Angle(_camera, _direction);
            // The y of the cross product tells which side of the view the direction lies on: with
            // forward (0,0,1) and direction (1,0,0) it is 1, and the 90 degree angle gives RIGHT.
            var side = _position.y;
            if (side > 0)
            {
                // The sectors are 45 degrees wide, centred on 0, 45, 90, 135 and 180 degrees. UP
                // and DOWN always flip, while the diagonal and side sectors flip only for
                // attackers on this side.
                if (angle < 22.5f)
                {
                    _flip = true;
                    return BRIDAVEXAnimDirection.UP;
                }
                else if ((angle < 67.5f))
                {
                    _flip = _comp == Comp.Attacker;
                    return BRIDAVEXAnimDirection.UP_RIGHT;
                }
                else if (angle < 112.5f)
                {
                    _flip = _comp == Comp.Attacker;
                    return BRIDAVEXAnimDirection.RIGHT;
                }
                else if (angle < 157.5f)
                {
                    _flip = _comp == Comp.Attacker;
                    return BRIDAVEXAnimDirection.DOWN_RIGHT;
                }
                else 
                {
                    _flip = true;
                    return BRIDAVEXAnimDirection.DOWN;
                }
            }
            else if (side < 0)
            {
                // Mirror side with the same sectors, but here defenders flip, so the two camps
                // face opposite ways.
                if (angle < 22.5f)
                {
                    _flip = true;
                    return BRIDAVEXAnimDirection.UP;
                }
                else if (angle < 67.5f)
                {
                    _flip = _comp == Comp.Defender;
                    return BRIDAVEXAnimDirection.UP_RIGHT;
                }
                else if (angle < 112.5f)
                {
                    _flip = _comp == Comp.Defender;
                    return BRIDAVEXAnimDirection.RIGHT;
                }
                else if (angle < 157.5f)
                {
                    _flip = _comp == Comp.Defender;
                    return BRIDAVEXAnimDirection.DOWN_RIGHT;
                }
                else 
                {
                    _flip = true;
                    return BRIDAVEXAnimDirection.DOWN;
                }
            }
            else
            {
                // A direction parallel to the view, straight ahead or straight behind, splits at
                // 90 degrees.
                if (angle < 90f)
                {
                    _flip = true;
                    return BRIDAVEXAnimDirection.UP;
                }
                else
                {
                    _flip = true;
                    return BRIDAVEXAnimDirection.DOWN;
                }
            }
        }
    }
}
