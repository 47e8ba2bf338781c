/*
 * Keeps at most one hero exhibition at a time. It is either a 3D model drawn into a shared render
 * texture, or a Spine portrait placed in the UI. Models for RawImages inside the tutorial dialogue
 * are kept separately, one per RawImage. LoadActor and LoadSpineActor clear what is shown before
 * their asynchronous loads start. The model path clears again when its load finishes; both paths
 * then record the new object and its type, which PlayAnim and OnClickHero check before reacting to
 * a click. A counter raised by every clear lets late Spine load results be dropped, and all models
 * sit under one root object that survives scene loads.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 英雄展示的方式：Model 为角色模型画到展示贴图（LoadTex）上由界面的 RawImage 显示，可拖动旋转、点击播放动作；
    /// ActorUI 为界面里的 Spine 立绘（SpineActorMono），点击播放动作与配音
    /// </summary>
    public enum ActorExhibitionType
    {
        None,
        Model,
        ActorUI,
    }

    /// <summary>
    /// 英雄展示：界面里展示的英雄模型或 Spine 立绘，同一时间一个（新手引导对话的左右两位另记，由引导对话清除）
    /// </summary>
    public class ActorExhibitionMgr : Singleton<ActorExhibitionMgr>
    {
        /// <summary>点击展示中的模型依次播放的动作</summary>
        private static readonly string[] _g_ShowAnimNames = { "Victory", "Attack", "skill" };
        /// <summary>
        /// Width and height in pixels of the square render texture handed out by LoadTex.
        /// </summary>
        private const int _c_TexSize = 512;

        private RenderTexture _m_loadTex;
        private GameObject _m_gRoot;
        /// <summary>
        /// Index into _g_ShowAnimNames of the clip PlayAnim plays next; it is reset to 0 whenever a
        /// new model becomes the exhibition.
        /// </summary>
        private int _m_iAnimIndex;
        //新手引导对话里展示的模型，按显示它的 RawImage
        private Dictionary<GameObject, GameObject> _m_dTutorialExhibition = new Dictionary<GameObject, GameObject>();
        //正在加载的 Spine 立绘的序号，清除或再加载时加一，让晚到的加载结果作废
        private int _m_iSpineLoadSeq;

        /// <summary>当前展示的对象（模型或立绘）</summary>
        public GameObject HeroExhibition { get; private set; }

        /// <summary>
        /// None after any clear. It is set only once a load callback has placed its object, so it
        /// stays None while a load is pending and after a failed load.
        /// </summary>
        public ActorExhibitionType ExhibitionType { get; private set; }

        /// <summary>
        /// 模型展示画到的贴图，界面的 RawImage 显示它
        /// </summary>
        public Texture LoadTex
        {
            get
            {
                // Created once on first use and shared by every RawImage that shows a model,
                // tutorial ones included; 24 is the depth buffer bit count.
                if (null == _m_loadTex)
                    _m_loadTex = new RenderTexture(_c_TexSize, _c_TexSize, 24);
                return _m_loadTex;
            }
        }

        /// <summary>
        /// 在 _target（RawImage）上展示英雄 _actorId 的模型；_interactive 时可拖动旋转、点击播放动作，_playShowAnim 时展示后先播放一次动作
        /// 新手引导对话里的展示另记，不替换当前展示
        /// </summary>
        public void LoadActor(int _actorId, GameObject _target, bool _interactive = true, bool _playShowAnim = false)
        {
            if (null == _target)
                return;
            // A target anywhere under the tutorial dialogue is tracked per RawImage and leaves the
            // main exhibition untouched.
            bool _t_tutorial = null != _target.GetComponentInParent<GUIMonoNoviceGuideDialogue>();
            if (_t_tutorial)
                _cleanTutorial(_target);
            else
                CleanActorExhibition();

            RawImage _t_raw = _target.GetComponent<RawImage>();
            if (null != _t_raw)
                _t_raw.texture = LoadTex;
            if (_interactive)
                WCGCommon.AddMissingComponent<HeroShowRawIcon>(_target);

            ActorLvl _t_lvl = ActorLvlTable.ActorLvlsByKey(_actorId);
            // A hero without a configured model stops here, after the old exhibition has already
            // been cleared.
            if (!_t_lvl.Model.HasValue)
                return;
            StructCommonResource _t_res = _t_lvl.Model.Value;
            SLGModelResCore.instance.loadObj(_t_res.MainId, _t_res.SubId, (_ATALObjResObj<GameObject> _resObj) =>
            {
                if (null == _resObj || null == _resObj.obj)
                    return;
                GameObject _t_go = UnityEngine.Object.Instantiate(_resObj.obj);
                _t_go.name = "Exhibition_" + _actorId;
                // The model is placed in the root's local space, so ModelShowPosX and
                // ModelShowPosY are offsets from the root.
                _t_go.transform.SetParent(_root().transform);
                _t_go.transform.localPosition = new Vector3(_t_lvl.ModelShowPosX, _t_lvl.ModelShowPosY, 0);
                // A scale of 0 or less falls back to 1; for example ModelShowScale 1.5 gives (1.5,
                // 1.5, 1.5), and 0 gives (1, 1, 1).
                _t_go.transform.localScale = Vector3.one * (_t_lvl.ModelShowScale > 0 ? _t_lvl.ModelShowScale : 1);
                _t_go.transform.localRotation = Quaternion.identity;
                if (_t_tutorial)
                {
                    // Cleared again because another load for the same RawImage may have finished
                    // while this one was pending; the later arrival replaces the earlier one.
                    _cleanTutorial(_target);
                    _m_dTutorialExhibition[_target] = _t_go;
                    return;
                }
                // Clearing here also removes anything shown while the load was pending. Model
                // loads do not check _m_iSpineLoadSeq, so whichever model load finishes last stays
                // shown.
                CleanActorExhibition();
                HeroExhibition = _t_go;
                ExhibitionType = ActorExhibitionType.Model;
                _m_iAnimIndex = 0;
                // With _playShowAnim the first clip, Victory, plays at once and the index moves on
                // to 1.
                if (_playShowAnim)
                    PlayAnim();
            });
        }

        /// <summary>
        /// 在 _parent 下展示英雄 _actorId 的 Spine 立绘；_show 为 false 时只显示剪影（不动）；加载好后把立绘交给 _callback
        /// </summary>
        public void LoadSpineActor(int _actorId, GameObject _parent, bool _show, Action<SpineActorMono> _callback)
        {
            if (null == _parent)
                return;
            CleanActorExhibition();
            // CleanActorExhibition has just raised the counter, so this is the newest value. For
            // example, 4 becomes 5 and 5 is captured; any later clear or load makes it 6, and this
            // callback then drops its result.
            int _t_seq = _m_iSpineLoadSeq;
            // For actor 1001 the bundle is "actorui/actorui_1001" and the asset is
            // "actor_1001_1001_SkeletonData".
            string _t_assetName = "actor_" + _actorId + "_" + _actorId + "_SkeletonData";
            SLGGameResModule.instance.loadAsset("actorui/actorui_" + _actorId, _t_assetName, (bool _isSuc, ALAssetBundleObj _assetObj) =>
            {
                //加载期间被清除或换了别的英雄
                if (_t_seq != _m_iSpineLoadSeq || null == _parent)
                    return;
                // On failure nothing is shown, and ExhibitionType stays None from the clear at the
                // start of LoadSpineActor.
                if (!_isSuc || null == _assetObj)
                {
                    Debug.LogError("actorui load err: " + _actorId);
                    return;
                }
                GameObject _t_go = new GameObject("ActorUI_" + _actorId, typeof(RectTransform));
                // Passing false keeps the new object's local placement under the parent instead of
                // preserving a world position.
                _t_go.transform.SetParent(_parent.transform, false);
                SkeletonGraphic _t_skeleton = _t_go.AddComponent<SkeletonGraphic>();
                _t_skeleton.skeletonDataAsset = _assetObj.load(_t_assetName) as SkeletonDataAsset;
                _t_skeleton.startingAnimation = "Idle";
                _t_skeleton.startingLoop = true;
                // Initialize(true) builds the skeleton from the asset and starting settings
                // assigned above, so it must come after them.
                _t_skeleton.Initialize(true);
                SpineActorMono _t_mono = _t_go.AddComponent<SpineActorMono>();
                _t_mono.SetHeroInfo(_actorId);
                // The exhibition is recorded as ActorUI whether _show is true or false.
                _t_mono.SetMaterialColor(_show);

                HeroExhibition = _t_go;
                ExhibitionType = ActorExhibitionType.ActorUI;
                if (null != _callback)
                    _callback(_t_mono);
            }, null);
        }

        /// <summary>
        /// 点击展示中的模型：依次播放展示动作
        /// </summary>
        public void PlayAnim()
        {
            if (null == HeroExhibition || ExhibitionType != ActorExhibitionType.Model)
                return;
            Animation _t_anim = HeroExhibition.GetComponentInChildren<Animation>();
            if (null == _t_anim)
                return;
            // With index 2, for example, this plays "skill" and the index wraps to (2 + 1) % 3 =
            // 0, back to "Victory".
            _t_anim.Play(_g_ShowAnimNames[_m_iAnimIndex]);
            _m_iAnimIndex = (_m_iAnimIndex + 1) % _g_ShowAnimNames.Length;
        }

        /// <summary>
        /// 点击展示中的立绘：立绘播放动作与配音
        /// </summary>
        public void OnClickHero()
        {
            if (null == HeroExhibition || ExhibitionType != ActorExhibitionType.ActorUI)
                return;
            SpineActorMono _t_mono = HeroExhibition.GetComponent<SpineActorMono>();
            if (null != _t_mono)
                _t_mono.OnClick(HeroExhibition);
        }

        /// <summary>
        /// 清除当前展示（新手引导对话里的不清）
        /// </summary>
        public void CleanActorExhibition()
        {
            // Raised even when nothing is shown, so a Spine load still in flight is dropped when
            // its callback arrives.
            _m_iSpineLoadSeq++;
            if (null != HeroExhibition)
            {
                // A portrait is handed to SpineActorMono.Clear instead of being destroyed here.
                SpineActorMono _t_mono = HeroExhibition.GetComponent<SpineActorMono>();
                if (null != _t_mono)
                    _t_mono.Clear();
                else
                    UnityEngine.Object.Destroy(HeroExhibition);
            }
            HeroExhibition = null;
            ExhibitionType = ActorExhibitionType.None;
        }

        /// <summary>
        /// 清除新手引导对话里展示的模型
        /// </summary>
        public void CleanTutorialActorExhibition()
        {
            // Unity's null check also skips models already destroyed elsewhere. The root survives
            // scene loads, so these models must be cleared explicitly.
            foreach (GameObject _t_go in _m_dTutorialExhibition.Values)
            {
                if (null != _t_go)
                    UnityEngine.Object.Destroy(_t_go);
            }
            _m_dTutorialExhibition.Clear();
        }

        /// <summary>
        /// Destroys and forgets only the model recorded for this RawImage, leaving other tutorial
        /// targets alone.
        /// </summary>
        private void _cleanTutorial(GameObject _target)
        {
            GameObject _t_old;
            if (_m_dTutorialExhibition.TryGetValue(_target, out _t_old))
            {
                if (null != _t_old)
                    UnityEngine.Object.Destroy(_t_old);
                _m_dTutorialExhibition.Remove(_target);
            }
        }

        /// <summary>
        /// 展示模型的根节点（远离场景）
        /// </summary>
        private GameObject _root()
        {
            // This is also true after the root has been destroyed, so a new root is built.
            // DontDestroyOnLoad keeps the root and its models across scene changes.
            if (null == _m_gRoot)
            {
                _m_gRoot = new GameObject("ActorExhibition_Root");
                _m_gRoot.transform.position = new Vector3(0, -1000, 0);
                UnityEngine.Object.DontDestroyOnLoad(_m_gRoot);
            }
            return _m_gRoot;
        }
    }
}
