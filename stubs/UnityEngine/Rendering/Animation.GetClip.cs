// Stand-in for UnityEngine.Animation.GetClip (the clip of that name on the component, null when it has none),
// written as an extension because the Animation stand-in class is sealed.
namespace UnityEngine
{
    public static class AnimationGetClipExtension
    {
        public static AnimationClip GetClip(this Animation _animation, string _name)
        {
            AnimationState _state = _animation[_name];
            return _state != null ? _state.clip : null;
        }
    }
}
