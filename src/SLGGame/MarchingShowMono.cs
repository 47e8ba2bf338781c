/*
 * Plays the move animation for a marching unit sprite. InitInfo stores the owning path, picks the
 * self, guild or enemy model by path type and hides the object when no model is set; initAnim then
 * sets the facing rotation and registers and plays the looping move clip for the given direction.
 */
using GarvaFen;
using XLua;
using UnityEngine;

namespace SLGGame
{
    //行军动画显示GameObject
    [Hotfix]
    public class MarchingShowMono : MonoBehaviour
    {
        private MarchingPathMono _m_MarchingMono;

        WCGSpriteAnim actorAnim = null;

        public WCGSOModel SelfModel;
        public WCGSOModel GuildModel;
        public WCGSOModel EnemyModel;
        private WCGSOModel _m_CurModel;

        public MarchingPathMono GetMarchingPathMono()
        {
            return _m_MarchingMono;
        }

        public void InitInfo(bool _isFlip, BRIDAVEXAnimDirection _type, MarchingPathType _marchingPathType, MarchingPathMono _marchingMono)
        {
            this._m_MarchingMono = _marchingMono;

            if (actorAnim == null)
                this.actorAnim = gameObject.GetComponent<WCGSpriteAnim>();

            switch (_marchingPathType)
            {
                case MarchingPathType.Self:
                    _m_CurModel = SelfModel;
                    break;
                case MarchingPathType.Guild:
                    _m_CurModel = GuildModel;
                    break;
                case MarchingPathType.Enemy:
                    _m_CurModel = EnemyModel;
                    break;
                // An unmatched type leaves _m_CurModel as it was from any earlier call.
                default:
                    break;
            }

            if (_m_CurModel != null)
            {
                this.gameObject.SetActive(true);
                initAnim(_isFlip, _type, this._m_MarchingMono.DirectionNor);
            }
            else this.gameObject.SetActive(false);
        }

        public void initAnim(bool _isFlip, BRIDAVEXAnimDirection _type, Vector3 _directionNor)
        {
            WCGAnim animClip = _m_CurModel.GetAnim(ESLGActorState.MOVE, _type);

            if (this.actorAnim != null && animClip != null)
            {
                // The key merges state and direction so each direction's clip is kept under its
                // own entry.
                long key = ALCommon.mergeInt((int)ESLGActorState.MOVE, (int)_type);

                // Flip true keeps zero rotation; false turns the sprite 180 degrees about Y to
                // mirror it.
                if (_isFlip)
                {
                    this.transform.localEulerAngles = Vector3.zero;
                }
                else
                {
                    this.transform.localEulerAngles = new Vector3(0, 180, 0);
                }

                actorAnim.AddAnimation(key, animClip.frameTime, animClip.spriteList, true);
                actorAnim.Play(key, null);
            }
        }
    }
}
