/*
 * Drives a Spine SkeletonGraphic hero in the UI. Start caches the skeleton, makes the object
 * clickable, places it from the ActorLvl row for the hero id, and asks ManekiMgr for the hero's
 * effects, which arrive one by one through RefresManekiObjList. A click while looping plays a
 * one-shot animation plus effect and voice sounds, and Update returns to the looping rest
 * animation once that clip completes. SetHeroInfo needs to run before Start, since Start reads
 * _LocalHeroID for position and effects. Clear stops audio, discards effects and destroys the
 * object.
 */
using GarvaFen;
using SLGGame.RefData;
using Spine.Unity;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class SpineActorMono : MonoBehaviour
    {
        string[] AnimName = new string[] { "Victory", "Attack", "skill" };
        /// <summary>
        /// Index 0 is the looping rest clip Update returns to. Clicks only pick index 1 and up:
        /// _index goes 0 to 1, then 2 wraps back to 1, so with two names every click plays
        /// "RandomIdle".
        /// </summary>
        string[] SkeletonAnimName = new string[] { "Idle", "RandomIdle" };


        private SkeletonGraphic skeleton;
        private Button btnClick = null;


        /// <summary>
        /// Stays 0 until SetHeroInfo sets it.
        /// </summary>
        private int _LocalHeroID = 0;
        /// <summary>
        /// Null until the first effect callback; ClearEffect sets it back to null, after which
        /// effect calls do nothing.
        /// </summary>
        private List<ManekiObj> _manekiObj = null;
        private int _index = 0;
        /// <summary>
        /// Handles returned by playOneShotClip, kept so stopClip can cut the voices off later.
        /// </summary>
        private List<long> _m_AudioList = null;
        /// <summary>
        /// Flips on each index-1 click, alternating view and battle shouts: view, battle, view.
        /// </summary>
        private bool viewAudio = true;

        /// <summary>
        /// Read when each effect arrives; if false, the new effect is stopped at once.
        /// </summary>
        private bool showEffect = false;



        /// <summary>
        /// Fetches the SkeletonGraphic lazily, so OnClick works even if Start has not cached it.
        /// </summary>
        private SkeletonGraphic SkeletonG
        {
            get
            {
                if (skeleton == null)
                {
                    skeleton = gameObject.GetComponent<SkeletonGraphic>();
                }
                return skeleton;
            }
        }

        public int HeroID
        {
            get { return _LocalHeroID; }
        }

        private void Start()
        {
            if (skeleton == null)
            {
                skeleton = gameObject.GetComponent<SkeletonGraphic>();
            }
            // Without a SkeletonGraphic, Start returns before adding the button, positioning or
            // effects.
            if (skeleton == null)
            {
                Debug.LogError("SkeletonGraphic is null. Actor id : " + _LocalHeroID);
                return;
            }
            btnClick = WCGCommon.AddMissingComponent<Button>(gameObject);
            // No transition, so pressing the hero changes nothing visually.
            btnClick.transition = Selectable.Transition.None;
            // Routes the button's click to OnClick.
            ALUGUICommon.combineBtnClick(btnClick.gameObject, OnClick);
            SetPos();
            AddAndPlayeEffect();
        }

        private Material material = null;
        /// <summary>
        /// Shown means a white tint and timeScale 1; hidden means a black tint and timeScale 0. The
        /// 0 also blocks OnClick, PlayAudio and PlayEffect, which all return on a zero timeScale.
        /// </summary>
        public void SetMaterialColor(bool _show)
        {
            if (skeleton == null)
            {
                skeleton = gameObject.GetComponent<SkeletonGraphic>();
            }
            if (null != skeleton)
            {
                if (material == null)
                {
                    // On first use the shader is loaded asynchronously, so the tint applies only
                    // when the callback runs; the lambda keeps that call's _show.
                    SLGGameResModule.instance.loadAsset(DmConstant.ShaderString, "Spine-SkeletonGraphic", (bool _isSuc, GarvaFen.ALAssetBundleObj _assetObj) =>
                    {
                        if (!_isSuc || _assetObj == null)
                        {
                            Debug.LogError(" common/shader Download err!");
                            return;
                        }

                        Shader shader = _assetObj.load("Spine-SkeletonGraphic") as Shader;
                        if (shader != null)
                        {
                            material = new Material(shader);
                            if (material != null)
                            {
                                skeleton.material = material;
                            }
                            skeleton.material.color = _show ? Color.white : Color.black;
                            skeleton.timeScale = _show ? 1 : 0;
                        }
                    }, null);
                }
                else
                {
                    // Later calls reuse the cached material and apply the tint immediately.
                    if (material != null)
                    {
                        skeleton.material = material;
                    }
                    skeleton.material.color = _show ? Color.white : Color.black;
                    skeleton.timeScale = _show ? 1 : 0;
                }
            }
        }

        public void OnClick(GameObject _go)
        {
            if (null == SkeletonG)
            {
                return;
            }
            // Ignores clicks while paused (timeScale 0) or frozen.
            if (SkeletonG.timeScale == 0 || SkeletonG.freeze)
            {
                return;
            }
            // Only reacts while the rest loop plays, so clicks during a one-shot clip are dropped
            // until Update restores the loop.
            if (skeleton.startingLoop)
            {
                _index++;
                if (_index >= SkeletonAnimName.Length)
                {
                    _index = 1;
                }
                skeleton.startingAnimation = SkeletonAnimName[_index];
                // Clearing startingLoop marks the clip as one-shot; Update watches this flag to
                // detect the end.
                skeleton.startingLoop = false;
                skeleton.AnimationState.SetAnimation(0, SkeletonAnimName[_index], false);
                if (_manekiObj != null)
                {
                    for (int i = 0; i < _manekiObj.Count; i++)
                    {
                        if (_manekiObj[i].sfxMono == null)
                        {
                            continue;
                        }
                        // Effects without an sfxMono are skipped here and in every other loop.
                        _manekiObj[i].sfxMono.PlayRandomIdleSfx();
                    }
                }

                if (_index == 1)
                {
                    //播放角色选择音效
                    if (_m_AudioList == null)
                    {
                        _m_AudioList = new List<long>();
                    }
                    else
                    {
                        // Stops the previous click's voices so the sounds do not overlap.
                        for (int i = 0; i < _m_AudioList.Count; i++)
                        {
                            Singleton<PlayAudioMgr>.instance.stopClip(_m_AudioList[i]);
                        }
                        _m_AudioList.Clear();
                    }

                    int id = TransitionUtil.GetActorExhibitionSound(_LocalHeroID);
                    // A sound plays only when its id exists in AudioTable; otherwise it is
                    // silently skipped.
                    if (AudioTable.ContainsKey(id))
                    {
                        _m_AudioList.Add(Singleton<PlayAudioMgr>.instance.playOneShotClip(id, null, Vector3.zero));
                    }
                    // The shout id depends on the language row chosen by SettingMgr's Language
                    // cast to int.
                    GuildLanguageIndex LanguageIndex = GuildLanguageIndexTable.GuildLanguageIndexsByKey((int)Singleton<SettingMgr>.instance.Language);
                    id = viewAudio ? TransitionUtil.GetViewHeroShoutSound(_LocalHeroID, LanguageIndex.AudioFirstId) : TransitionUtil.GetBattleHeroShoutSound(_LocalHeroID, LanguageIndex.AudioFirstId);

                    viewAudio = !viewAudio;
                    if (AudioTable.ContainsKey(id))
                    {
                        _m_AudioList.Add(Singleton<PlayAudioMgr>.instance.playOneShotClip(id, null, Vector3.zero));
                    }
                }
            }
        }

        private void Update()
        {
            // Fires once the one-shot clip on track 0 completes, restoring the looping
            // SkeletonAnimName[0].
            if (null != skeleton && !skeleton.startingLoop && skeleton.AnimationState.GetCurrent(0).IsComplete)
            {
                skeleton.startingAnimation = SkeletonAnimName[0];
                skeleton.startingLoop = true;
                skeleton.AnimationState.SetAnimation(0, SkeletonAnimName[0], true);
                if (_manekiObj != null)
                {
                    for (int i = 0; i < _manekiObj.Count; i++)
                    {
                        if (_manekiObj[i].sfxMono == null)
                        {
                            continue;
                        }
                        // Random-idle effects stop with the clip; idle-only effects restart with
                        // the loop.
                        if (_manekiObj[i].IsRandomIdleSfx)
                        {
                            _manekiObj[i].sfxMono.Stop();
                        }
                        if (_manekiObj[i].IsIdleOnly)
                        {
                            _manekiObj[i].sfxMono.ReStart();
                        }
                    }
                }
            }
        }

        #region 招募用的

        public void SetHeroInfo(int _heroid)
        {
            _LocalHeroID = _heroid;
			// Turning showEffect on keeps effects that arrive later playing.
			showEffect = true;
        }
        private void SetPos()
        {
            RectTransform rect = gameObject.GetComponent<RectTransform>();
            ActorLvl actorLvl = ActorLvlTable.ActorLvlsByKey(_LocalHeroID);

            // Scale is uniform from ModelShowScale, and rotation is reset to zero.
            gameObject.transform.localPosition = new Vector3(actorLvl.ModelShowPosX, actorLvl.ModelShowPosY, 0);
            gameObject.transform.localScale = Vector3.one * actorLvl.ModelShowScale;
            gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));

            // Pins anchored x to 0 and copies the y just set, then gives the rect a fixed 850 by
            // 2000 size, which is also the click area.
            rect.anchoredPosition = new Vector2(0, gameObject.transform.localPosition.y);
            rect.sizeDelta = new Vector2(850, 2000);

        }

        /// <summary>
        /// 播放对话
        /// </summary>
        private void PlayAudio()
        {
            // Same pause and freeze gate as OnClick.
            if (skeleton.timeScale == 0 || skeleton.freeze)
            {
                return;
            }

            GuildLanguageIndex LanguageIndex = GuildLanguageIndexTable.GuildLanguageIndexsByKey((int)Singleton<SettingMgr>.instance.Language);
            // Plays only the view shout, never the battle shout.
            int id = TransitionUtil.GetViewHeroShoutSound(_LocalHeroID, LanguageIndex.AudioFirstId);

            if (AudioTable.ContainsKey(id))
            {
                if (_m_AudioList == null)
                {
                    _m_AudioList = new List<long>();
                }
                _m_AudioList.Add(Singleton<PlayAudioMgr>.instance.playOneShotClip(id, null, Vector3.zero));
            }
        }
        /// <summary>
        /// 停止播放对话
        /// </summary>
        private void StopAudio()
        {
            // A no-op if no voice was ever played.
            if (_m_AudioList == null)
            {
                return;
            }

            for (int i = 0; i < _m_AudioList.Count; i++)
            {
                Singleton<PlayAudioMgr>.instance.stopClip(_m_AudioList[i]);
            }
            _m_AudioList.Clear();
        }

        /// <summary>
        /// 播放特效
        /// </summary>
        private void AddAndPlayeEffect()
        {
            // ManekiMgr hands each spawned effect back through RefresManekiObjList.
            Singleton<ManekiMgr>.instance.PlayNewSfx(_LocalHeroID, gameObject, RefresManekiObjList);
        }
        /// <summary>
        /// 清理特效
        /// </summary>
        public void ClearEffect()
        {
            if (_manekiObj != null)
            {
                for (int i = 0; i < _manekiObj.Count; i++)
                {
                    if (_manekiObj[i].sfxMono == null)
                    {
                        continue;
                    }
                    // Detaches the bone follower from this skeleton before the effect is
                    // discarded.
                    BoneFollowerGraphic bone = _manekiObj[i].sfxMono.transform.GetComponent<BoneFollowerGraphic>();
                    if (null != bone)
                    {
                        bone.SkeletonGraphic = null;
                    }
                    _manekiObj[i].forceDiscard();
                }
                _manekiObj = null;
            }
        }
        /// <summary>
        /// 播放特效
        /// </summary>
        public void PlayEffect(bool _play = false)
        {
            // The flag is stored before the pause check, so effects that arrive later still obey
            // it even when this call returns early.
            showEffect = _play;
            if (skeleton.timeScale == 0 || skeleton.freeze)
            {
                return;
            }
            if (_manekiObj != null)
            {
                for (int i = 0; i < _manekiObj.Count; i++)
                {
                    if (_manekiObj[i].sfxMono == null)
                    {
                        continue;
                    }
                    if (_play)
                    {
                        _manekiObj[i].sfxMono.ReStart();
                    }
                    else
                    {
                        _manekiObj[i].sfxMono.Stop();
                    }
                }
            }
        }

        public void StopEffect()
        {
            // With effects present, this stops them but leaves showEffect as it is. With none yet,
            // it clears showEffect so effects that arrive later are stopped on arrival.
            if (_manekiObj != null)
            {
                for (int i = 0; i < _manekiObj.Count; i++)
                {
                    if (_manekiObj[i].sfxMono == null)
                    {
                        continue;
                    }
                    _manekiObj[i].sfxMono.Stop();
                }
            }
            else
            {
                showEffect = false;
            }
        }

        private void RefresManekiObjList(ManekiObj _obj)
        {
            if (_manekiObj == null)
            {
                _manekiObj = new List<ManekiObj>();
            }
            // An effect arriving while showEffect is false is added, then stopped immediately.
            _manekiObj.Add(_obj);
            if (!showEffect)
            {
                _obj.sfxMono.Stop();
            }
        }
        #endregion

        public void Clear()
        {
            // Audio and effects are released before the GameObject is destroyed.
            StopAudio();
            ClearEffect();
            Destroy(gameObject);
        }
    }

}
