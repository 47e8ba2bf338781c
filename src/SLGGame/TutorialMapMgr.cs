/*
 * Drives the tutorial world-map stage: it converts between map array coordinates and screen
 * positions, plays a scripted march with camera moves and blur, plays intro video and effects, and
 * spawns scripted soldiers. OnEnter runs Init once per entry, recenters the camera and subscribes
 * OnUpdate to the UPDATE message, and OnQuit unsubscribes, discards the actors and forces Init to
 * run again next time. Most timed work goes through GarvaFen.ALMonoTaskMgr delayed tasks, so
 * nested tasks add their delays together. Shared flags such as playVideo, stageDone, actorAttack
 * and isBattle connect callbacks that fire at different times.
 */
#region Using

using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

#endregion

namespace SLGGame
{
    public class TutorialMapMgr : Singleton<TutorialMapMgr>
    {
        #region Constructor

        /// <summary>
        /// Fixed tutorial settings: battle length, the march path, and the map size read from
        /// DmConstant. centerCoordinate is half the map size moved one cell left on x, so a 20×20
        /// map gives (9, 10).
        /// </summary>
        public TutorialMapMgr()
        {
            battleTime = 60;
            startVec = new Vector3(17, 12);
            endVec = new Vector3(10, 12);
            _m_scStepCounter = new GarvaFen.ALStepCounter();
            // The control camera is cached here and later used by GetArrayCoordinates to turn
            // screen points into world points.
            camera = WCGCameraController.instance.controlCamera;
            rightUpCoordinate = new Vector2(DmConstant.TutorialMapWidth, DmConstant.TutorialMapHeight);
            centerCoordinate = rightUpCoordinate / 2 + new Vector2(-1, 0);
        }

        #endregion

        #region Member Fields

        private Camera camera;
        private float width;
        private float height;
        private int battleTime;

        private Vector2 rightUpCoordinate;
        private Vector2 centerCoordinate;
        private bool isInit;
        private Vector2 cityVector;

        #endregion

        #region Methods

        /// <summary>
        /// Looks up scene objects by name, so it must run after the tutorial scene is loaded. A
        /// missing UICanvas or child leaves the matching field null, and later code checks for
        /// that. actorDic and actorList are recreated here because OnQuit sets both to null.
        /// </summary>
        private void Init()
        {
            cityVector = new Vector2(7, 8);

            GameObject goUICanvas = GameObject.Find("UICanvas") as GameObject;
            goMainCity = GameObject.Find("prefab_11105_11105");
            if (goUICanvas != null)
            {
                Transform goCityPoint = goUICanvas.transform.Find("Go_WordlCityInfo");
                if (goCityPoint != null)
                {
                    cityPointInfo =
                        new GUIWndWorldCityPointInfo(goCityPoint.GetComponent<GUIMonoWorldCityPointInfo>());
                    cityGrid = goCityPoint.Find("Go_Grid");
                    // Applies the current isBattle flag to the grid as soon as it is found.
                    RefreshBattle();
                }

                Transform goPreDeathTransform = goUICanvas.transform.Find("PreDeath");
                if (null != goPreDeathTransform)
                {
                    goPreDeath = goPreDeathTransform.gameObject;
                    goPreDeath.SetActive(false);
                }
            }

            videoPlayer =
                Singleton<WCGGame>.instance.mainCamera.GetComponent<UnityEngine.Video.VideoPlayer>();
            audioSource = Singleton<WCGGame>.instance.mainCamera.GetComponent<UnityEngine.AudioSource>();
            if (videoPlayer != null)
            {
                // Prepares the clip in advance so a later Play call in PlayVideo can start without
                // loading first.
                videoPlayer.Prepare();
            }

            actorDic = new Dictionary<int, List<GameObject>>();
            actorList = new List<WCGActorModel>();
            actorAttack = false;
        }

        private RadialBlurEffect2 _radialBlurEffect;

        private UnityEngine.Video.VideoPlayer videoPlayer;
        private AudioSource audioSource;
        private bool stageDone;
        private bool playVideo;

        /// <summary>
        /// With _play true, marks the video as wanted but only starts it once stageDone is set, so
        /// AfterStageDone can start it later. With _play false, stops a running video, restores the
        /// music and advances the tutorial step.
        /// </summary>
        public void PlayVideo(bool _play = true, bool _audio = false)
        {
            if (_play)
            {
                try
                {
                    // A missing player or clip, or any exception, sends the COMMON tutorial step
                    // message straight away, so the tutorial moves on with no video.
                    if (null != videoPlayer && null != videoPlayer.clip)
                    {
                        playVideo = true;

                        if (stageDone)
                        {
                            videoPlayer.Play();
                            // When the clip reaches its end, the handler calls the stop branch,
                            // which sends the step message.
                            videoPlayer.loopPointReached +=
                                x =>
                                {
                                    PlayVideo(false, false);
                                };
                        }
                    }
                    else
                    {
                        SlgMsgSend.SendMsg(SlgMsgType.CONTROL_TUROTIAL_SETP,
                            new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.COMMON));
                    }
                }
                catch
                {
                    SlgMsgSend.SendMsg(SlgMsgType.CONTROL_TUROTIAL_SETP,
                        new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.COMMON));
                }
            }
            else if (playVideo && null != videoPlayer)
            {
                Singleton<PlayAudioMgr>.instance.playOldBackgroundMusic();
                playVideo = false;
                SLGBasicUIWnd<GUIWndNoviceGuideSubtitle, GUIMonoNoviceGuideSubtitle>.instance.hideWnd();
                videoPlayer.Stop();
                if (_audio && null != audioSource)
                {
                    audioSource.enabled = false;
                }

                // The false argument is passed to TransitionUtil.PlayerCloudSfx as playback is
                // torn down.
                TransitionUtil.PlayerCloudSfx(false);

                SlgMsgSend.SendMsg(SlgMsgType.CONTROL_TUROTIAL_SETP,
                    new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.COMMON));
            }
        }

        /// <summary>
        /// Shows the city grid only while isBattle is true. Nothing happens before Init has found
        /// cityPointInfo and cityGrid.
        /// </summary>
        private void RefreshBattle()
        {
            if (cityPointInfo != null && cityGrid != null)
            {
                GarvaFen.ALUGUICommon.setGameObjEnable(cityGrid.gameObject, this.isBattle);
            }
        }

        public bool isMoving = false;
        public bool isBattle = false;

        /// <summary>
        /// Called on every UPDATE message between OnEnter and OnQuit.
        /// </summary>
        private void OnUpdate(object _obj)
        {
            // The M key calls ShowSimulateMarch directly, so the march sequence can run outside
            // the normal tutorial flow.
            if (Input.GetKeyDown(KeyCode.M))
            {
                RefreshBattle();
                Singleton<TutorialMapMgr>.instance.ShowSimulateMarch();
            }

            // Once the video is actually playing, this shows the subtitle window, silences
            // background music and enables the audio source. The isShow check keeps it from
            // repeating while the window is up.
            if (null != videoPlayer && videoPlayer.isPlaying && !SLGBasicUIWnd<GUIWndNoviceGuideSubtitle, GUIMonoNoviceGuideSubtitle>.instance.isShow)
            {
                SLGBasicUIWnd<GUIWndNoviceGuideSubtitle, GUIMonoNoviceGuideSubtitle>.instance.showWnd();
                Singleton<PlayAudioMgr>.instance.stopBackgroundMusic(true);
                if (null != audioSource)
                {
                    audioSource.enabled = true;
                }
            }

            // Advances each spawned soldier's state machine once per update. actorList is null
            // after OnQuit, so the null check matters.
            if (null != actorList)
            {
                for (int i = 0; i < actorList.Count; ++i)
                {
                    actorList[i].FSM.deal();
                }
            }
        }

        private GUIWndWorldCityPointInfo cityPointInfo;
        private Transform cityGrid;
        private GameObject goPreDeath;
        private GameObject goMainCity;

        void ShakeCamera()
        {
            Singleton<TutorialMapCameraControl>.instance.ShakeCamera(1.0f);
        }


        /// <summary>
        /// Centers the camera on an array cell and stores the result in curPos, which
        /// RefreshCameraPos then offsets. The y value is lowered by 0.32.
        /// </summary>
        void GoToPos(Vector2 _coordinate)
        {
            Vector2 vec = GetArrayToScreenCoordinates(_coordinate);
            curPos = new Vector3(vec.x, vec.y - 0.32f, 0);
            Singleton<TutorialMapCameraControl>.instance.setPos(curPos);
        }

        /// <summary>
        /// Turns array (x, y) into screen space on a diamond grid: screen x = (x + y) · width and
        /// screen y = (y − x) · height. With width 1.28 and height 0.64, cell (0, 1) maps to (1.28,
        /// 0.64).
        /// </summary>
        public Vector2 GetArrayToScreenCoordinates(Vector2 _vec)
        {
            float x = (_vec.x + _vec.y) * width;
            float y = (_vec.y - _vec.x) * height;
            return new Vector2(x, y);
        }

        /// <summary>
        /// The inverse of GetArrayToScreenCoordinates. A screen or world point is snapped to the
        /// width×height rectangle holding it, the diagonal inside that rectangle picks the nearest
        /// tile center, and the center is turned back into array indices.
        /// </summary>
        public Vector2 GetArrayCoordinates(Vector2 _pos, bool _isWorldPoint = false)
        {
            Vector2 vec = Vector2.zero;

            if (_isWorldPoint)
                vec = _pos;
            else
                vec = camera.ScreenToWorldPoint(_pos);

            // Moves the value a little away from zero, so a point on a rectangle edge does not
            // truncate into the lower rectangle through float rounding.
            float nudge = 0.000001f;

            if (vec.x < 0)
            {
                vec.x -= nudge;
            }
            else
            {
                vec.x += nudge;
            }

            if (vec.y < 0)
            {
                vec.y -= nudge;
            }
            else
            {
                vec.y += nudge;
            }


            // The int cast truncates toward zero, so negative values subtract one more cell. This
            // gives the floor cell on both sides of the origin.
            float x = (int) (vec.x / width) * width;
            if (vec.x < 0)
                x -= width;

            float y = (int) (vec.y / height) * height;
            if (vec.y < 0)
                y -= height;

            // 左上角坐标
            if ((int) (Mathf.Round(Mathf.Abs(x) / width) % 2 + Mathf.Round(Mathf.Abs(y) / height) % 2) % 2 == 0)
            {
                float offx = x + width - vec.x;
                float oy = offx * (height / width);
                float py = oy + y;
                if (py < vec.y)
                {
                    x += width;
                    y += height;
                }
            }
            else
            {
                // In odd rectangles the diagonal rises from bottom-left to top-right. A point
                // above it takes the top-left corner and a point below it takes the bottom-right
                // corner.
                float offx = vec.x - x;
                float oy = offx * (height / width);
                float py = oy + y;
                if (py < vec.y)
                {
                    y += height;
                }
                else
                {
                    x += width;
                }
            }

            // Solves X = a + b and Y = b − a, with X and Y in cell units, for the array indices: a
            // = (X − Y)/2 and b = Y + a. Tracing world point (1.2, 0.6) with width 1.28 and height
            // 0.64 gives cell corner (0, 0), then corner (1.28, 0.64), so X = 1 and Y = 1, and the
            // result is (0, 1).
            int yy = (int) ((Mathf.Round(x / width) - Mathf.Round(y / height)) / 2);
            int xx = (int) (Mathf.Round(y / height) + yy);

            return new Vector2(yy, xx);
        }

        /// <summary>
        /// Plays the scripted march. Each AttackCityTable row sends a march out and back, and the
        /// camera flies from startVec to endVec with a radial blur burst before the stage switches
        /// to GUIDE. It also schedules isBattle to be cleared after battleTime.
        /// </summary>
        public void ShowSimulateMarch()
        {
            if (cityPointInfo != null)
            {
                cityPointInfo.BeginTutorial();
            }

            float attackDelay = 1.0f;

            // info is declared inside the loop, so each scheduled lambda captures its own row.
            for (int i = 0; i < RefData.AttackCityTable.Count; ++i)
            {
                RefData.AttackCity info = RefData.AttackCityTable.AttackCitys(i);
                GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(() =>
                {
                    // The outward march starts after the row's AttackDelay.
                    MarchInfo.ShowMarch(new Vector2(info.CastlePosition(0), info.CastlePosition(1)),
                        new Vector2(info.SiegePosition(0), info.SiegePosition(1)), true, true);

                    float speed = 0.35f;
                    float distance = Singleton<WorldMapResource>.instance
                        .GetDistance(new Vector2(info.CastlePosition(0), info.CastlePosition(1)),
                            new Vector2(info.SiegePosition(0), info.SiegePosition(1)));
                    // The return march is scheduled from the moment the outward one starts, after
                    // attackDelay + distance / 0.35. A distance of 3.5 gives 1 + 10 = 11.
                    float waitTime = distance / speed;

                    GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(() =>
                    {
                        MarchInfo.ShowMarch(new Vector2(info.SiegePosition(0), info.SiegePosition(1)),
                            new Vector2(info.CastlePosition(0), info.CastlePosition(1)), true, true);
                    }), attackDelay + waitTime);
                }), info.AttackDelay);
            }


            // Camera timeline: focus moves to startVec over 0.3, zooms at 0.3, starts the march
            // and the 2.7 pan to endVec at 0.9, turns blur on at 0.9 + 2.2 = 3.1, and turns it off
            // and switches stage at 0.9 + 2.7 = 3.6.
            Singleton<TutorialMapCameraControl>.instance.spendTime = 0.3f;
            Singleton<TutorialMapCameraControl>.instance.MoveFocuUniform(GetArrayToScreenCoordinates(startVec));

            GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(() =>
            {
                Singleton<TutorialMapCameraControl>.instance.spendTime = 0.4f;
                Singleton<TutorialMapCameraControl>.instance.ScaleCameraEx();

                float passTime = 2.7f;

                GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(() =>
                {
                    MarchInfo.ShowMarch(startVec, endVec, true, false);
                    Singleton<TutorialMapCameraControl>.instance.spendTime = passTime;

                    Singleton<TutorialMapCameraControl>.instance.MoveFocuUniform(GetArrayToScreenCoordinates(endVec));

                    // The blur component is added to the main camera only if it is missing, and
                    // then given its shader by name.
                    _radialBlurEffect =
                        Singleton<WCGGame>.instance.mainCamera.AddMissingComponent<RadialBlurEffect2>();
                    _radialBlurEffect.shader = Shader.Find("ApcShader/PostEffect/RadialBlurShader2");

                    GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(() =>
                    {
                        _radialBlurEffect.enabled = true;
                        _radialBlurEffect.blurFactor = 0;

                        Singleton<PlayAudioMgr>.instance.playOneShotClip(20127, null, Vector3.zero);

                        // Ramps blur up to 0.08 over 0.2. SetUpdate(true) runs the tween on
                        // unscaled time, and on completion RecoverBlurFactor eases it back.
                        var tweener = DOTween.To(() => _radialBlurEffect.blurFactor, (x) => _radialBlurEffect.blurFactor = x,
                            0.08f, 0.2f).SetEase(Ease.Linear);
                        tweener.SetUpdate(true);
                        tweener.OnComplete(RecoverBlurFactor);

                        Singleton<TutorialMapCameraControl>.instance.ScaleCameraEnter();
                    }), passTime - 0.5f);

                    GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(() =>
                    {
                        _radialBlurEffect.enabled = false;
                        _radialBlurEffect.blurFactor = 0;

                        TutorialMgr.switchStage(SLGStageType.GUIDE, SLGUIViewType.NONE);
                    }), passTime);
                }), 0.6f);
            }), 0.3f);



            GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(() =>
            {
                isBattle = false;

                RefreshBattle();
            }), battleTime);
        }

        /// <summary>
        /// Eases the blur from its current value down to 0.02 over 0.2, also on unscaled time. The
        /// later passTime task disables the effect and zeroes it.
        /// </summary>
        private void RecoverBlurFactor()
        {
            var tweener = DOTween.To(() => _radialBlurEffect.blurFactor, (x) => _radialBlurEffect.blurFactor = x,
                0.02f, 0.2f).SetEase(Ease.Linear);
            tweener.SetUpdate(true);
        }

        /// <summary>
        /// Called on each update of the dissolve tween in PlaySfx index 107. It copies
        /// dissolveValue into the material property named by changeName.
        /// </summary>
        private void TimeSizeUpdate()
        {
            if (null != material)
            {
                material.SetFloat(changeName, dissolveValue);
            }
        }

        /// <summary>
        /// While isInit and moveCamera are both true, the focus swings back and forth by ±0.35
        /// around curPos. Registering for MOVE_CAMERA_FOCUS_DOWN makes each finished move start the
        /// next one. Otherwise the camera just recenters.
        /// </summary>
        private void RefreshCameraPos()
        {
            if (isInit && moveCamera)
            {
                cameraAdd = !cameraAdd;
                Vector3 vec;
                if (cameraAdd)
                {
                    vec = curPos + new Vector3(0.35f, 0.35f, 0);
                }
                else
                {
                    vec = curPos - new Vector3(0.35f, 0.35f, 0);
                }

                SlgMsgSend.RegisterMsg(SlgMsgType.MOVE_CAMERA_FOCUS_DOWN, RefreshCameraDone);

                Singleton<TutorialMapCameraControl>.instance.MoveFocuUniform(vec);
            }
            else
            {
                GoToPos(centerCoordinate);
            }
        }

        private void RefreshCameraDone(object _obj)
        {
            RefreshCameraPos();
        }


        /// <summary>
        /// Flips on every RefreshCameraPos swing to pick the side of curPos.
        /// </summary>
        private bool cameraAdd;

        private bool moveCamera = false;
        /// <summary>
        /// The single effect instance currently owned here. Every branch that starts a new effect
        /// first discards the old one.
        /// </summary>
        private ManekiObj sfxObj = null;
        private Material material = null;
        private float dissolveValue = 0;
        private string changeName;

        /// <summary>
        /// Runs one of several effect steps by index. 104 and 0 only clear the current effect. 105
        /// and 106 attach an effect to the main city, and 107 plays a dissolving effect on the
        /// current combat tutorial's background. Any other index does nothing.
        /// </summary>
        public void PlaySfx(int _index)
        {
            if (_index == 104)
            {
                if (sfxObj != null)
                {
                    sfxObj.forceDiscard();
                    sfxObj = null;
                }
            }

            if (_index == 105)
            {
                if (sfxObj != null)
                {
                    sfxObj.forceDiscard();
                    sfxObj = null;
                }

                PreShutdown(false);

                // Unlike 106, effect 105 is started through a zero-delay task and also plays a
                // one-shot sound once it is created.
                GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(() =>
                {
                    Singleton<ManekiMgr>.instance.PlaySfx(goMainCity.transform.position, 6000, 105,
                        (_obj) =>
                        {
                            sfxObj = _obj;
                            _obj.setScale(1f);

                            _obj.sfxMono.setLayer(0);
                            _obj.sfxMono.setOrder(500);

                            _obj.setLocalPosition(new Vector3(-0.25f, 5.84f, 0f));

                            Singleton<PlayAudioMgr>.instance.playOneShotClip(20128, null, Vector3.zero);
                        }, goMainCity, 0, 0, null);
                }), 0);
            }

            if (_index == 106)
            {
                if (sfxObj != null)
                {
                    sfxObj.forceDiscard();
                    sfxObj = null;
                }

                Singleton<ManekiMgr>.instance.PlaySfx(goMainCity.transform.position, 6000, 106,
                    (_obj) =>
                    {
                        sfxObj = _obj;
                        _obj.setScale(1f);

                        _obj.sfxMono.setLayer(0);
                        _obj.sfxMono.setOrder(500);

                        _obj.setLocalPosition(new Vector3(-0.25f, 5.84f, 0f));
                    }, goMainCity, 0, 0, null);
            }

            if (_index == 107)
            {
                if (sfxObj != null)
                {
                    sfxObj.forceDiscard();
                    sfxObj = null;
                }

                // Runs only when a combat tutorial window is open. A missing Go_BG child raises an
                // exception, which is logged, and no effect is played.
                if (WCGGGUIAddSceneOutCombatTutorial.instance.currentTutorial != null)
                {
                    try
                    {
                        GameObject sigeAnimation = WCGGGUIAddSceneOutCombatTutorial.instance.currentTutorial.Wnd.getGameObj()
                            .transform.Find("Go_BG").gameObject;

                        Singleton<ManekiMgr>.instance.PlaySfx(Vector3.zero, 6000, 107,
                            (_obj) =>
                            {
                                sfxObj = _obj;
                                _obj.setLocalPosition(new Vector3(0f, 0f, 0f));
                                if (sfxObj != null)
                                {
                                    material = sfxObj.sfxMono.GetComponent<Image>().material;

                                    if (null != material)
                                    {
                                        changeName = "_DissolveAmount";
                                        // The dissolve starts from the material's current value
                                        // and tweens to 1 over 8. When it completes, the effect is
                                        // discarded, unless another step has already cleared
                                        // sfxObj.
                                        dissolveValue = material.GetFloat(changeName);
                                        var tweener = DOTween.To(() => dissolveValue, (x) => dissolveValue = x, 1f,
                                                8f).SetEase(Ease.Linear)
                                            .OnUpdate(TimeSizeUpdate);

                                        tweener.OnComplete(() =>
                                        {
                                            if (sfxObj != null)
                                            {
                                                sfxObj.forceDiscard();
                                                sfxObj = null;
                                            }
                                        });
                                    }
                                }
                            }, sigeAnimation, 0, 0, null);
                    }
                    catch(Exception _e)
                    {
                        Debug.LogError("Play SFX 6000_107 Error: " + _e.Message);
                    }
                }
            }

            if (_index == 0)
            {
                if (sfxObj != null)
                {
                    sfxObj.forceDiscard();
                    sfxObj = null;
                }
            }
        }


        public void PreShutdown(bool _play)
        {
        }

        #endregion

        /// <summary>
        /// Asks SLGModelResCore for an actor model. The level id is SubId · 10 + 1, so SubId 3
        /// requests 31. The load finishes in LoadActorCallBack. An entry with no Model requests
        /// nothing.
        /// </summary>
        private void ShowSolider(int _id)
        {
            RefData.ActorLvl cfg = RefData.ActorLvlTable.ActorLvlsByKey(_id);

            if (cfg.Model != null)
            {
                RefData.StructCommonResource res = cfg.Model.Value;
                int lvlID = res.SubId * 10 + 1;
                SLGModelResCore.instance.loadObj(res.MainId, lvlID, LoadActorCallBack);
            }
        }

        /// <summary>
        /// Groups AttackSoldierTable rows by SoldierID and loads one model per distinct ID. When
        /// the step counter reports all loads done, it places the clones and starts the attack
        /// animation and fire effects.
        /// </summary>
        public void PlaySolider(bool _delay = true)
        {
            actorAttack = false;

            // soldierDic must be filled before any load is requested, because LoadActorCallBack
            // matches loaded models against its keys.
            soldierDic = new Dictionary<int, List<RefData.AttackSoldier>>();
            for (int i = 0; i < RefData.AttackSoldierTable.Count; ++i)
            {
                RefData.AttackSoldier info = RefData.AttackSoldierTable.AttackSoldiers(i);
                if (!soldierDic.ContainsKey(info.SoldierID))
                {
                    soldierDic[info.SoldierID] = new List<RefData.AttackSoldier>();
                }

                soldierDic[info.SoldierID].Add(info);
            }

            _m_scStepCounter.resetStepInfo();
            // Expects one addDoneStepCount per distinct soldier ID, which LoadActorCallBack
            // provides.
            _m_scStepCounter.chgTotalStepCount(soldierDic.Count);
            _m_scStepCounter.regAllDoneDelegate(() =>
            {
                if (null != actorList)
                {
                    try
                    {
                        foreach (var pair in soldierDic)
                        {
                            if (null != actorDic && actorDic.ContainsKey(pair.Key) && null != actorDic[pair.Key] &&
                                null != pair.Value)
                            {
                                // Clone i of an ID gets row i of that ID. Extra clones beyond the
                                // row count stay inactive.
                                for (int i = 0; i < actorDic[pair.Key].Count; ++i)
                                {
                                    if (i < pair.Value.Count)
                                    {
                                        GameObject go = actorDic[pair.Key][i];
                                        RefData.AttackSoldier info = pair.Value[i];
                                        go.SetActive(true);
                                        RefreshActor(go,
                                            new Vector3(info.SoldierPositionX, info.SoldierPositionY, 0f),
                                            info.Right == 1 ? BRIDAVEXAnimDirection.UP_RIGHT : BRIDAVEXAnimDirection.UP_LEFT);

                                        Transform shadow = go.transform.Find("shadow");
                                        if (null != shadow)
                                        {
                                            // Tilts the shadow and puts it above the ground art.
                                            // IDs 2033 and 2034 also get a shadow position offset.
                                            shadow.localEulerAngles = new Vector3(50.35f, 0f, 0f);
                                            SpriteRenderer sr = shadow.GetComponent<SpriteRenderer>();
                                            if (null != sr)
                                            {
                                                sr.sortingOrder = 200;
                                            }

                                            if (pair.Key == 2033 || pair.Key == 2034)
                                            {
                                                shadow.localPosition = new Vector3(0.04f, 0.3f, 0);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception error)
                    {
                        Debug.LogError(error.StackTrace);
                    }

                  
                }

                RefrshActorState(Actor2DAnimState.attack);

                // Plays the fire and smoke effects at five fixed points relative to the main city,
                // with _delay passed through.
                PlaySmokeAndFire(new Vector3(-4.3f, 7.5f, 0f), _delay);
                PlaySmokeAndFire(new Vector3(-3f, 6.2f, 0f), _delay);
                PlaySmokeAndFire(new Vector3(0f, 5f, 0f), _delay);
                PlaySmokeAndFire(new Vector3(2.8f, 8.4f, 0f), _delay);
                PlaySmokeAndFire(new Vector3(4.6f, 7f, 0f), _delay);
            });

            foreach (var pair in soldierDic)
            {
                ShowSolider(pair.Key);
            }
        }


        /// <summary>
        /// Plays effect 119 at the given local point on the main city. With _delay, effect 1060
        /// follows after a delay of 3. Without it, effect 1042 starts at once.
        /// </summary>
        private void PlaySmokeAndFire(Vector3 _vec, bool _delay = true)
        {
            if (_delay)
            {
                Singleton<ManekiMgr>.instance.PlaySfx(goMainCity.transform.position, 6000, 119,
                    (_obj) =>
                    {
                        _obj.setScale(1f);
                        _obj.setLocalPosition(_vec);
                        _obj.sfxMono.setLayer(0);
                        _obj.sfxMono.setOrder(500);
                    }, goMainCity, 0, 0, null);

                GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(() =>
                {
                    Singleton<ManekiMgr>.instance.PlaySfx(goMainCity.transform.position, 6000, 1060,
                        (_obj) =>
                        {
                            _obj.setScale(1f);
                            _obj.setLocalPosition(_vec);
                            _obj.sfxMono.setLayer(0);
                            _obj.sfxMono.setOrder(500);
                        }, goMainCity, 0, 0, null);
                }), 3);
            }
            else
            {
                Singleton<ManekiMgr>.instance.PlaySfx(goMainCity.transform.position, 6000, 119,
                    (_obj) =>
                    {
                        _obj.setScale(1f);
                        _obj.setLocalPosition(_vec);
                        _obj.sfxMono.setLayer(0);
                        _obj.sfxMono.setOrder(500);
                    }, goMainCity, 0, 0, null);

                Singleton<ManekiMgr>.instance.PlaySfx(goMainCity.transform.position, 6000, 1042,
                    (_obj) =>
                    {
                        _obj.setScale(1f);
                        _obj.setLocalPosition(_vec);
                        _obj.sfxMono.setLayer(0);
                        _obj.sfxMono.setOrder(500);
                    }, goMainCity, 0, 0, null);
            }
        }

        /// <summary>
        /// Initializes a soldier clone's actor model and state machine at double animation speed
        /// and adds it to actorList, which OnUpdate ticks. Facing comes from the flip flag, while
        /// the direction stays UP_RIGHT. The clone is then placed, scaled to 0.8 and tilted 45° on
        /// x.
        /// </summary>
        private void RefreshActor(GameObject _go, Vector3 _vec, BRIDAVEXAnimDirection _dir)
        {
            if (null != _go)
            {
                Transform tran = _go.transform;
                WCGActorModel actorModel = tran.GetComponent<WCGActorModel>();
                actorModel.init();
                actorModel.FSM.StartFSM();
                actorModel.changeAnimSpeed(2f);
                actorModel.setRelation(true);
                actorModel.FSM.Set2DAnimState(Actor2DAnimState.Idle);
                actorModel.FSM.setFlip(BRIDAVEXAnimDirection.UP_RIGHT == _dir);
                actorModel.FSM.setDirection(BRIDAVEXAnimDirection.UP_RIGHT);
                if (null == actorList)
                {
                    actorList = new List<WCGActorModel>();
                }

                actorList.Add(actorModel);

                tran.gameObject.layer = 11;
                tran.localPosition = _vec;
                tran.localScale = Vector3.one * 0.8f;


                Vector3 euler = tran.localEulerAngles;
                euler.x = 45f;
                tran.localRotation = Quaternion.Euler(euler);

                SpriteRenderer sr = tran.GetComponentInChildren<SpriteRenderer>();
                if (null != sr)
                {
                    sr.sortingOrder = 305;
                }
            }
        }

        /// <summary>
        /// Handles one finished model load. The loaded object's name is matched against soldierDic
        /// keys by substring, so a name containing "2033" maps to ID 2033, and the first matching
        /// key in dictionary order wins.
        /// </summary>
        private void LoadActorCallBack(_ATALObjResObj<GameObject> obj)
        {
            try
            {
                SLGModelResCore.SLGModelResObj modelObj = obj as SLGModelResCore.SLGModelResObj;
                if (null == modelObj)
                    return;

                if (!modelObj.Inited)
                {
                    // Creates the object if the resource has not created it yet, so modelObj.obj
                    // can be read below.
                    modelObj.createObj(null, false);
                }

                int index = 0;
                foreach (var pair in soldierDic)
                {
                    if (modelObj.obj.name.Contains(pair.Key.ToString()))
                    {
                        index = pair.Key;
                        break;
                    }
                }

                // One inactive clone is made per table row of the matched ID. They are activated
                // only once every load has finished.
                if (index != 0)
                {
                    List<RefData.AttackSoldier> list = soldierDic[index];
                    for (int i = 0; i < list.Count; ++i)
                    {
                        GameObject go = UnityEngine.Object.Instantiate(modelObj.obj);
                        go.SetActive(false);

                        if (!actorDic.ContainsKey(index) || null == actorDic[index])
                        {
                            actorDic[index] = new List<GameObject>();
                        }
                        actorDic[index].Add(go);
                    }
                }
            
                // Counted even when no ID matched, so one unmatched model still lets the all-done
                // callback fire.
                _m_scStepCounter.addDoneStepCount();
            }
            catch (Exception e)
            {
                Debug.LogError("创建角色表现层对象出错: " + e.StackTrace);
            }
        }

        private bool actorAttack;

        /// <summary>
        /// Applies an animation state to every spawned soldier. Death also shakes the camera.
        /// Attack starts each soldier after its own random 0–1.5 delay so they are out of step. Any
        /// other state sets actorAttack to false, which ends the attack loops.
        /// </summary>
        public void RefrshActorState(Actor2DAnimState _state)
        {
            if (_state == Actor2DAnimState.death)
            {
                ShakeCamera();
            }

            if (null != actorList)
            {
                actorAttack = _state == Actor2DAnimState.attack;
                for (int i = 0; i < actorList.Count; ++i)
                {
                    if (actorAttack)
                    {
                        // Copies i so each delayed task keeps its own index instead of the loop
                        // variable.
                        int index = i;
                        float delay = UnityEngine.Random.Range(0f, 1.5f);
                        GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(() =>
                        {
                            RefrshSingleActorState(index, _state);
                        }), delay);
                    }
                    else
                    {
                        actorList[i].FSM.Set2DAnimState(_state);
                    }
                }
            }
        }

        /// <summary>
        /// While actorAttack stays true, cycles one soldier through attack, then idle after 0.4,
        /// then attack again after 0.25, so one cycle lasts 0.65. The index check protects against
        /// a list that has been replaced or shortened before the task runs.
        /// </summary>
        private void RefrshSingleActorState(int index, Actor2DAnimState _state)
        {
            if (null != actorList && actorList.Count > index)
            {
                actorList[index].FSM.Set2DAnimState(_state);
                if (_state == Actor2DAnimState.attack && actorAttack)
                {
                    GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(() =>
                    {
                        if (actorAttack)
                        {
                            RefrshSingleActorState(index, Actor2DAnimState.Idle);

                            GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(() =>
                            {
                                if (actorAttack)
                                {
                                    RefrshSingleActorState(index, Actor2DAnimState.attack);
                                }
                            }), 0.25f);
                        }
                    }), 0.4f);
                }
            }
        }

        /// <summary>
        /// Marks the stage as ready. If PlayVideo was already asked to play, it now actually starts
        /// the clip.
        /// </summary>
        public void AfterStageDone()
        {
            stageDone = true;
            if (playVideo)
            {
                PlayVideo(true, false);
            }
        }

        /// <summary>
        /// 状态进入时,会被调用的方法.
        /// </summary>
        public void OnEnter()
        {
            // Cleared so that a video request arriving before AfterStageDone waits for it.
            stageDone = false;

            if (!isInit)
            {
                Init();
                isInit = true;
            }

            GoToPos(centerCoordinate);
            GarvaFen.ALUGUICommon.setGameObjDisable(goPreDeath);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, OnUpdate);
        }


        /// <summary>
        /// 状态退出时,会被调用的方法.
        /// </summary>
        public void OnQuit()
        {
            // Resetting isInit makes the next OnEnter run Init again. That rebuilds actorDic and
            // actorList, which are set to null below.
            isInit = false;
            isBattle = false;
            RefreshBattle();

            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, OnUpdate);

            if (null != actorList)
            {
                for (int i = 0; i < actorList.Count; ++i)
                {
                    actorList[i].discard();
                }

                actorList = null;
            }


            if (null != actorDic)
            {
                foreach (var pair in actorDic)
                {
                    pair.Value.Clear();
                }

                actorDic = null;
            }
            
            SlgMsgSend.UnregisterMsg(SlgMsgType.MOVE_CAMERA_FOCUS_DOWN, RefreshCameraDone);
        }

        /// <summary>
        /// Returns the screen positions of the map's four corner cells, ordered left, right,
        /// bottom-right, bottom-left so they trace the map outline. If width or height is still
        /// zero, both are first set to 1.28 and 0.64. With those values, corner (W − 1, 0) maps to
        /// ((W − 1) · 1.28, −(W − 1) · 0.64).
        /// </summary>
        public List<Vector2> GetFourPoint()
        {
            if (width == 0 || height == 0)
            {
                width = 1.28f;
                height = 0.64f;
            }

            Vector2 left = GetArrayToScreenCoordinates(new Vector2(0, 0));
            Vector2 right = GetArrayToScreenCoordinates(new Vector2(rightUpCoordinate.x - 1, 0));
            Vector2 downLeft = GetArrayToScreenCoordinates(new Vector2(0, rightUpCoordinate.y - 1));
            Vector2 downRight =
                GetArrayToScreenCoordinates(new Vector2(rightUpCoordinate.x - 1, rightUpCoordinate.y - 1));

            return new List<Vector2>() {left, right, downRight, downLeft};
        }

        /// <summary>
        /// Groups soldier table rows by SoldierID. It is rebuilt on each PlaySolider call.
        /// </summary>
        private Dictionary<int, List<RefData.AttackSoldier>> soldierDic;

        private Vector3 startVec;
        private Vector3 endVec;
        private Vector3 curPos;
        /// <summary>
        /// Counts finished model loads so PlaySolider's all-done callback runs once every distinct
        /// soldier model has loaded.
        /// </summary>
        private GarvaFen.ALStepCounter _m_scStepCounter;
        private List<WCGActorModel> actorList = null;
        /// <summary>
        /// Holds the inactive soldier clones for each soldier ID, in the order they were created,
        /// until PlaySolider's all-done callback activates them.
        /// </summary>
        private Dictionary<int, List<GameObject>> actorDic = null;
        private float tempTimeScale;
    }
}
