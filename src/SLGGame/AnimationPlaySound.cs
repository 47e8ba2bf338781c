/*
 * Exposes to Lua a method that plays a one-shot sound by ID through PlayAudioMgr, with no source
 * and a zero position.
 */
using SLua;
using UnityEngine;

namespace SLGGame
{
    [CustomLuaClass]
    public class AnimationPlaySound : MonoBehaviour
    {
        public void PlaySound(int _soundID)
        {
            Singleton<PlayAudioMgr>.instance.playOneShotClip(_soundID, null, Vector3.zero);
        }
    }
}
