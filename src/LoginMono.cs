/*
 * Prepares the login scene on its first frame. Start freezes the six optional Spine actor graphics
 * and pauses the sound effect component, then activates each referenced scene object that is not
 * already active in the hierarchy. Unassigned references are skipped throughout. Nothing here
 * unfreezes the actors; that happens only when a caller passes false to FreezeSpineActor, which
 * also restarts the sound effects.
 */
using UnityEngine;
using Spine.Unity;
using SLGGame;

public class LoginMono : MonoBehaviour
{
    public GameObject canvas_bk_noop;
    public GameObject canvas_bk;
    public GameObject normal_ui;
    public GameObject top_ui_noop;
    public GameObject top_ui;
    public GameObject luaMain;
    public GameObject mainCamera;
    public SkeletonGraphic actor1;
    public SkeletonGraphic actor2;
    public SkeletonGraphic actor3;
    public SkeletonGraphic actor4;
    public SkeletonGraphic actor5;
    public SkeletonGraphic actor6;
    public WCGSfxMono sfx;

    private void Awake()
    {

    }

    private void Start()
    {
        this.FreezeSpineActor(true);
        Init();
    }

    private void Init()
    {
        ActiveInHierarchy(canvas_bk_noop);
        ActiveInHierarchy(canvas_bk);
        ActiveInHierarchy(normal_ui);
        ActiveInHierarchy(top_ui_noop);
        ActiveInHierarchy(top_ui);
        ActiveInHierarchy(luaMain);
        ActiveInHierarchy(mainCamera);
    }

    private void ActiveInHierarchy(GameObject _target)
    {
        // activeInHierarchy is also false when a parent is inactive; SetActive(true) then only
        // sets this object's own flag, and it stays hidden until the parent is activated.
        if (_target != null && !_target.activeInHierarchy)
        {
            _target.SetActive(true);
        }
    }

    private void _freezeSpineActor(bool _freeze)
    {
        if (actor1 != null)
        {
            actor1.freeze = _freeze;
        }
        if (actor2 != null)
        {
            actor2.freeze = _freeze;
        }
        if (actor3 != null)
        {
            actor3.freeze = _freeze;
        }
        if (actor4 != null)
        {
            actor4.freeze = _freeze;
        }
        if (actor5 != null)
        {
            actor5.freeze = _freeze;
        }
        if (actor6 != null)
        {
            actor6.freeze = _freeze;
        }

        if (sfx != null)
        {
            if (_freeze)
                sfx.Pause();
            else
                sfx.ReStart();
        }
    }

    public void FreezeSpineActor(bool _freeze)
    {
        _freezeSpineActor(_freeze);
    }

}
