/*
 * Tutorial effects that move the camera focus. MoveFocus and MoveFocusBuilding disable input,
 * register the manager's MoveCameraFocus for MOVE_CAMERA_FOCUS_DOWN and glide the camera to a
 * target. Their recAction re-enables input and unsubscribes. MoveFocus picks the camera controller
 * from the current UI view. MoveFocusBuilding finds a position for a city building and moves the
 * city camera. MoveFocusImmediately snaps the view with setViewWorld and re-enables input, with no
 * completion listener.
 */
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    public class MoveFocus : WCGTutorialEffectDealer
    {
        public override SLGTutorialEffectType effectType
        {
            get
            {
                return SLGTutorialEffectType.MOVE_FOCUS;
            }
        }

        public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
        {
            WCGTutorialEffectMoveFocus tutorial_info = _effectInfo as WCGTutorialEffectMoveFocus;
            // Input stays off while the camera moves. recAction, assigned before the listener is
            // registered, turns input back on and removes the listener.
            Singleton<WCGInputListener>.instance.enable = false;
            WCGTutorialEffectDealMgr.instance.recAction = delegate 
            {
                Singleton<WCGInputListener>.instance.enable = true;
                SlgMsgSend.UnregisterMsg(SlgMsgType.MOVE_CAMERA_FOCUS_DOWN, new MsgCallBack(WCGTutorialEffectDealMgr.instance.MoveCameraFocus));
            };
            SlgMsgSend.RegisterMsg(SlgMsgType.MOVE_CAMERA_FOCUS_DOWN, new MsgCallBack(WCGTutorialEffectDealMgr.instance.MoveCameraFocus));
            // Each of the three view types has its own camera singleton, and addDragOpSerialize is
            // called on it before the move. For any other view type, no camera move is started
            // here.
            switch (_AWCGBasicUIScene.curWCGUIViewType)
            {
                case SLGUIViewType.MAINCITY:
                    {
                        Singleton<CityBuildCameraControl>.instance.addDragOpSerialize();
                        // Only the city camera's call passes the two extra flags, true and false.
                        Singleton<CityBuildCameraControl>.instance.MoveFocuUniform(tutorial_info.TargetVector, true, false);
                        break;
                    }
                case SLGUIViewType.WORLDMAP:
                    {
                        Singleton<WorldMapCameraControl>.instance.addDragOpSerialize();
                        Singleton<WorldMapCameraControl>.instance.MoveFocuUniform(tutorial_info.TargetVector);
                        break;
                    }
                case SLGUIViewType.TUTORIAL:
                    {
                        Singleton<TutorialMapCameraControl>.instance.addDragOpSerialize();
                        Singleton<TutorialMapCameraControl>.instance.MoveFocuUniform(tutorial_info.TargetVector);
                        break;
                    }
            }
        }
    }
    public class MoveFocusBuilding : WCGTutorialEffectDealer
    {
        public override SLGTutorialEffectType effectType
        {
            get
            {
                return SLGTutorialEffectType.MOVE_FOCUS_BUILDING;
            }
        }

        public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
        {
            WCGTutorialEffectMoveFocusBuilding tutorial_info = _effectInfo as WCGTutorialEffectMoveFocusBuilding;
            // The target position comes from the building's collider when the city view has one.
            // Otherwise it comes from the currently selected building, if that building's type
            // matches.
            var building_view = CityBuildMgr.instance.GetCityBuildingView(tutorial_info.BuildingType);
            // Starts at (-1,-1,-1). Each path that reaches the camera move overwrites it, and each
            // other path returns early.
            Vector3 v3 = Vector3.one * -1f;
            if (building_view !=null && building_view.ColliderGo != null)
            {
                Singleton<WCGInputListener>.instance.enable = false;
                Vector3 pos = building_view.ColliderGo.transform.position;
                // With a collider found, the move is only made in the MAINCITY view. In any other
                // view, input is re-enabled, an error is logged and MOVE_FOCUS_DONE is sent, so
                // the tutorial advances without a camera move.
                switch (_AWCGBasicUIScene.curWCGUIViewType)
                {
                    case SLGUIViewType.MAINCITY:
                        {
                            v3 = pos;
                            break;
                        }
                    default:
                        {
                            Singleton<WCGInputListener>.instance.enable = true;
                            Debug.LogError("不在主城中，无法移动到建筑物位置");
                            SlgMsgSend.SendMsg(
                                        SlgMsgType.CONTROL_TUROTIAL_SETP,
                                        new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.MOVE_FOCUS_DONE));
                            return;
                        }
                }
            }
            else
            {
                // Without a collider, the position falls back to the current building view's
                // transform, but only when the current building's type equals the requested one.
                var building = CityBuildMgr.instance.CurrentBuildingInfo;
                if(building != null)
                {
                    var building_ref = building.RefData;
                    if(building_ref.BuildingType == tutorial_info.BuildingType)
                    {
                        Singleton<WCGInputListener>.instance.enable = false;
                        v3 = CityBuildMgr.instance.CurrentBuildingView.Trans.position;
                    }
                    else
                    {
                        Debug.LogError("没有指定建筑物： " + tutorial_info.BuildingType);
                        // This failure path and the one below send MOVE_FOCUS_DONE and return
                        // before any listener or recAction is set up. Input was never disabled on
                        // these paths.
                        SlgMsgSend.SendMsg(
                                        SlgMsgType.CONTROL_TUROTIAL_SETP,
                                        new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.MOVE_FOCUS_DONE));
                        return;
                    }
                }
                else
                {
                    Debug.LogError("没有指定建筑物： " + tutorial_info.BuildingType);
                    SlgMsgSend.SendMsg(
                                    SlgMsgType.CONTROL_TUROTIAL_SETP,
                                    new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.MOVE_FOCUS_DONE));
                    return;
                }
            }

            WCGTutorialEffectDealMgr.instance.recAction = delegate
            {
                Singleton<WCGInputListener>.instance.enable = true;
                SlgMsgSend.UnregisterMsg(SlgMsgType.MOVE_CAMERA_FOCUS_DOWN, new MsgCallBack(WCGTutorialEffectDealMgr.instance.MoveCameraFocus));
            };
            SlgMsgSend.RegisterMsg(SlgMsgType.MOVE_CAMERA_FOCUS_DOWN, new MsgCallBack(WCGTutorialEffectDealMgr.instance.MoveCameraFocus));

            // The city camera is used here whatever the current view is; only the collider branch
            // checks for MAINCITY.
            Singleton<CityBuildCameraControl>.instance.addDragOpSerialize();
            Singleton<CityBuildCameraControl>.instance.MoveFocuUniform(v3, true, false);

        }
    }

    public class MoveFocusImmediately : WCGTutorialEffectDealer
    {
        public override SLGTutorialEffectType effectType
        {
            get
            {
                return SLGTutorialEffectType.SWITCH_FOCUS_IMMEDIATELY;
            }
        }

        public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
        {
            WCGTutorialEffectMoveFocusImmediately tutorial_info = _effectInfo as WCGTutorialEffectMoveFocusImmediately;
            // Jumps the view at once with setViewWorld instead of a uniform move. No
            // MOVE_CAMERA_FOCUS_DOWN listener or recAction is set up here.
            switch (_AWCGBasicUIScene.curWCGUIViewType)
            {
                case SLGUIViewType.MAINCITY:
                    {
                        Singleton<CityBuildCameraControl>.instance.addDragOpSerialize();
                        Singleton<CityBuildCameraControl>.instance.setViewWorld(tutorial_info.TargetVector);
                        break;
                    }
                case SLGUIViewType.WORLDMAP:
                    {
                        Singleton<WorldMapCameraControl>.instance.addDragOpSerialize();
                        Singleton<WorldMapCameraControl>.instance.setViewWorld(tutorial_info.TargetVector);
                        break;
                    }
                case SLGUIViewType.TUTORIAL:
                    {
                        Singleton<TutorialMapCameraControl>.instance.addDragOpSerialize();
                        Singleton<TutorialMapCameraControl>.instance.setViewWorld(tutorial_info.TargetVector);
                        break;
                    }
            }
            // Input is re-enabled regardless of the view, including views the switch skips.
            Singleton<WCGInputListener>.instance.enable = true;
        }
    }
}
