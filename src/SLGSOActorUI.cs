/*
 * ScriptableObject holding an actor's animations and the fades between directions, both looked up
 * by actor state and direction. Static helpers build its asset path and object name from ids.
 */
using System.Collections.Generic;
using UnityEngine;

public class SLGSOActorUI : ScriptableObject
{
    public bool mask_is_friend = false;

    public List<WCGAnim> animList = new List<WCGAnim>();
    public List<WCGAnimFade> fadeList = new List<WCGAnimFade>();

    public SLGSOActorUI()
    {
    }

    /// <summary>
    /// Linear search that returns the first animation matching both state and direction, or null if
    /// none matches.
    /// </summary>
    public WCGAnim GetAnim(SLGGame.ESLGActorState _type, BRIDAVEXAnimDirection _direction)
    {
        for (int i = 0; i < animList.Count; ++i)
        {
            WCGAnim _anim = animList[i];

            if (_anim.animType == _type && _anim.animDirection == _direction)
                return _anim;
        }

        return null;
    }

    /// <summary>
    /// The two directions are treated as an unordered pair: equal directions give null, and a
    /// larger source is swapped and retried.
    /// </summary>
    public WCGAnimFade GetAnimFate(SLGGame.ESLGActorState _type, BRIDAVEXAnimDirection _srcDir, BRIDAVEXAnimDirection _tarDir)
    {
        if (_srcDir == _tarDir)
            return null;

        if (_srcDir < _tarDir)
        {
            // Only the step to the next direction is searched. With underlying values 1 and 3, in
            // either order, the lookup is for a fade from 1 to 2.
            _tarDir = _srcDir + 1;

            for (int i = 0; i < fadeList.Count; i++)
            {
                WCGAnimFade _anim = fadeList[i];

                if (_anim.animType == _type && _anim.fromDirection == _srcDir && _anim.toDirection == _tarDir)
                    return _anim;
            }

            return null;
        }
        else
            return GetAnimFate(_type, _tarDir, _srcDir);
    }

    public static string GetAssetPath(int _mainId)
    {
        return "actorui/actorui_" + _mainId;
    }

    public static string GetObjName(int _mainId, int _subId)
    {
        return "actorui_" + _mainId + "_" + _subId;
    }
}
