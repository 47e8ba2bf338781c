/*
 * Drives a clickable Spine hero on a display screen and holds the serialized view references for
 * the team, garrison, halo, siege-equipment and soldier-selection windows. SpineActorStaticMono
 * runs a loop: Start wires a click handler and places the model, OnClick swaps the looping idle
 * for one non-looping animation and starts voice clips, and Update restores the looping idle once
 * that animation completes. Effect objects come back through a ManekiMgr callback into a list that
 * OnClick, Update and ClearEffect all walk, and Clear stops audio, discards effects and destroys
 * the host. GUIMonoSoilerExhibitionItem picks a SkeletonDataAsset by soldier id, loading and
 * caching it when none is assigned. Most other classes are plain holders of inspector-assigned UI
 * references.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine;

namespace SLGGame
{
    /// <summary>
    /// 专用英雄动作，对应英雄展示 1
    /// </summary>
    public class SpineActorStaticMono : MonoBehaviour
    {
        /// <summary>
        /// Keys the actor level row read in SetPos, the effect request in AddAndPlayeEffect and the
        /// audio lookups in OnClick; Start logs an error when it is 0 but carries on.
        /// </summary>
        public int HeroId;

        private string[] AnimName = { "Victory", "Attack", "skill" };
        /// <summary>
        /// Index 0 is the looping idle that Update restores; OnClick only plays index 1 and up.
        /// With two entries, _index goes 0 to 1 on the first click, then 2 wraps back to 1, so
        /// every click plays "RandomIdle".
        /// </summary>
        private string[] SkeletonAnimName = { "Idle", "RandomIdle" };

        /// <summary>
        /// Filled in Start or lazily through SkeletonG. Update and the body of OnClick use the
        /// field directly, so they rely on one of those having run first.
        /// </summary>
        private Spine.Unity.SkeletonGraphic skeleton;

        /// <summary>
        /// SkeletonGraphic
        /// </summary>
        private Spine.Unity.SkeletonGraphic SkeletonG
        {
            get
            {
                // Looks the component up only while the cache is empty, so later reads skip
                // GetComponent.
                if (skeleton == null)
                {
                    skeleton = gameObject.GetComponent<Spine.Unity.SkeletonGraphic>();
                }
                return skeleton;
            }
        }

        Button btnClick;

        /// <summary> 绑定的粒子效果所属物体集合</summary>
        private List<ManekiObj> _manekiObj;
        /// <summary> 动作组下标 </summary>
        private int _index;
        /// <summary> 动作组播放的音效集合 </summary>
        private List<long> _m_AudioList;
        /// <summary>
        /// 表演音效计数
        /// </summary>
        private bool viewAudio = false;

        /// <summary>
        /// If the SkeletonGraphic is missing, Start returns before the button is added and before
        /// SetPos, so this actor never receives clicks or its configured placement.
        /// </summary>
        private void Start()
        {
            if (skeleton == null)
            {
                skeleton = gameObject.GetComponent<Spine.Unity.SkeletonGraphic>();
            }
            if (skeleton == null)
            {
                Debug.LogError("SkeletonGraphic is null. Actor id : " + HeroId);
                return;
            }
            if (HeroId == 0)
            {
                Debug.LogError("英雄ID 配置错误 ：" + HeroId);
            }
            btnClick = WCGCommon.AddMissingComponent<Button>(this.gameObject);
            // Turning the transition off means a press changes nothing visually; only the
            // registered OnClick reacts.
            btnClick.transition = Button.Transition.None;
            GarvaFen.ALUGUICommon.combineBtnClick(btnClick.gameObject, OnClick);
            SetPos();
        }

        Material material;

        /// <summary>
        /// Each enable asks the effect manager for this hero's effects and passes
        /// RefresManekiObjList as the callback, which appends each returned object to _manekiObj.
        /// </summary>
        private void OnEnable()
        {
            AddAndPlayeEffect();
        }

        /// <summary>
        /// Clicks are dropped while the skeleton is paused (timeScale 0) or frozen. They are also
        /// dropped while the non-looping animation plays, because only a looping idle has
        /// startingLoop true, and this method clears it until Update sets it back.
        /// </summary>
        public void OnClick(GameObject _go)
        {
            if (null == SkeletonG)
            {
                return;
            }
            if (SkeletonG.timeScale == 0 || SkeletonG.freeze)
            {
                return;
            }
            if (SkeletonG.startingLoop)
            {
                _index++;
                if (_index >= SkeletonAnimName.Length)
                {
                    _index = 1;
                }
                // Keeping startingAnimation and startingLoop in step with the playing track
                // matters, because Update treats startingLoop == false as the signal to wait for
                // completion.
                skeleton.startingAnimation = SkeletonAnimName[_index];
                skeleton.startingLoop = false;
                skeleton.AnimationState.SetAnimation(0, SkeletonAnimName[_index], false);
                if (_manekiObj != null)
                {
                    // Each bound effect plays its random-idle variant alongside the animation;
                    // entries without an sfxMono are skipped.
                    for (int i = 0; i < _manekiObj.Count; i++)
                    {
                        if (null == _manekiObj[i].sfxMono)
                        {
                            continue;
                        }
                        _manekiObj[i].sfxMono.PlayRandomIdleSfx();
                    }
                }

                #region 播放音效
                // Voices play only for index 1, which with the current two-entry array means every
                // accepted click.
                if (_index == 1)
                {
                    // The first voiced click creates the list. Later clicks first stop every clip
                    // started before, so voices from successive clicks do not overlap.
                    if (_m_AudioList == null)
                        _m_AudioList = new List<long>();
                    else
                    {
                        for (int i = 0; i < _m_AudioList.Count; i++)
                        {
                            Singleton<PlayAudioMgr>.instance.stopClip(_m_AudioList[i], false);
                        }
                        _m_AudioList.Clear();
                    }
                    // A clip is played only if its id exists in AudioTable; the returned handle is
                    // kept so StopAudio or the next click can stop it.
                    int AudioId = TransitionUtil.GetActorExhibitionSound(HeroId);
                    if (RefData.AudioTable.ContainsKey(AudioId))
                    {
                        _m_AudioList.Add(Singleton<PlayAudioMgr>.instance.playOneShotClip(AudioId, null, Vector3.zero));
                    }
                    //语言国家部分
                    var CountryRef = RefData.GuildLanguageIndexTable.GuildLanguageIndexsByKey((int)Singleton<SettingMgr>.instance.Language);
                    //语言可以长短
                    AudioId = viewAudio ? TransitionUtil.GetViewHeroShoutSound(HeroId, CountryRef.AudioFirstId) : TransitionUtil.GetBattleHeroShoutSound(HeroId, CountryRef.AudioFirstId);
                    // Alternates the shout source: viewAudio starts false, so the first voiced
                    // click uses the battle shout, the second the view shout, and so on.
                    viewAudio = !viewAudio;
                    if (RefData.AudioTable.ContainsKey(AudioId))
                    {
                        _m_AudioList.Add(Singleton<PlayAudioMgr>.instance.playOneShotClip(AudioId, null, Vector3.zero));
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// Restores the looping idle on track 0 once the one-shot started by OnClick completes.
        /// Effects marked IsRandomIdleSfx are then stopped and effects marked IsIdleOnly restarted,
        /// mirroring what OnClick started.
        /// </summary>
        private void Update()
        {
            if (null != skeleton && !skeleton.startingLoop && skeleton.AnimationState.GetCurrent(0).IsComplete)
            {
                skeleton.startingAnimation = SkeletonAnimName[0];
                skeleton.startingLoop = true;
                skeleton.AnimationState.SetAnimation(0, SkeletonAnimName[0], true);
                if (_manekiObj != null)
                {
                    for (int i = 0; i < _manekiObj.Count; i++)
                    {
                        if (null == _manekiObj[i].sfxMono)
                        {

                            continue;
                        }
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

        /// <summary>
        /// 设置模型的位置、缩放信息
        /// </summary>
        private void SetPos()
        {
            var rectTransform = gameObject.GetComponent<RectTransform>();
            // Position and scale come from the actor level row for HeroId; rotation is then reset
            // to zero.
            var _actorLvlRef = RefData.ActorLvlTable.ActorLvlsByKey(HeroId);
            gameObject.transform.localPosition = new Vector3(_actorLvlRef.ModelShowPosX, _actorLvlRef.ModelShowPosY, 0);
            gameObject.transform.localScale = Vector3.one * _actorLvlRef.ModelShowScale;
            gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
            // The anchored position keeps the configured y but forces x to 0, overriding the x
            // written just above.
            rectTransform.anchoredPosition = new Vector2(0, this.gameObject.transform.localPosition.y);
            //设置响应区域
            rectTransform.sizeDelta = new Vector2(850, 2000);
        }

        /// <summary>
        /// 关闭语音
        /// </summary>
        private void StopAudio()
        {
            // 英雄入魂后会出现空提示
            if (_m_AudioList == null)
                return;
            // Each stored clip is stopped by its handle and the list is emptied, so a second call
            // stops nothing.
            for (int i = 0; i < _m_AudioList.Count; i++)
            {
                Singleton<PlayAudioMgr>.instance.stopClip(_m_AudioList[i], false);
            }
            _m_AudioList.Clear();
        }

        /// <summary>
        /// 添加及播放粒子效果
        /// </summary>
        private void AddAndPlayeEffect()
        {
            // The manager receives the hero id, the host object and the callback that fills
            // _manekiObj.
            Singleton<ManekiMgr>.instance.PlayNewSfx(HeroId, this.gameObject, RefresManekiObjList);
        }

        /// <summary>
        /// 清除粒子效果
        /// </summary>
        public void ClearEffect()
        {
            // For each effect with an sfxMono, any BoneFollowerGraphic is detached from its
            // SkeletonGraphic before forceDiscard. Entries without an sfxMono are skipped and not
            // discarded. The list is then nulled, so the next OnEnable builds a fresh one.
            if (_manekiObj != null)
            {
                for (int i = 0; i < _manekiObj.Count; i++)
                {

                    if (null == _manekiObj[i].sfxMono)
                    {
                        continue;
                    }
                    Spine.Unity.BoneFollowerGraphic graphic = _manekiObj[i].sfxMono.transform.GetComponent<Spine.Unity.BoneFollowerGraphic>();
                    if (null != graphic)
                    {
                        graphic.SkeletonGraphic = null;
                    }
                    _manekiObj[i].forceDiscard();
                }
                _manekiObj = null;
            }
        }

        /// <summary>
        /// 重新刷新绑定的粒子效果物体集合
        /// </summary>
        private void RefresManekiObjList(ManekiObj _obj)
        {
            // Created on the first callback, and again after ClearEffect has nulled it.
            if (_manekiObj == null)
            {
                _manekiObj = new List<ManekiObj>();
            }
            _manekiObj.Add(_obj);
            RefData.Sfx sfx = _obj.sfxRef;
            Debug.LogError(sfx.Id);
        }

        /// <summary>
        /// 物体销毁时，清除音频和粒子效果
        /// </summary>
        void OnDestroy()
        {
            // Runs Clear during destruction. There StopAudio and ClearEffect release what is left,
            // and Destroy targets the object already being destroyed.
            Clear();
        }

        /// <summary>
        /// 清楚所绑定的粒子效果以音频
        /// </summary>
        public void Clear()
        {
            // Audio is stopped and effects are discarded before the host is destroyed. When Clear
            // is called directly, the OnDestroy that follows calls it again, finding an empty
            // audio list and a null effect list.
            StopAudio();
            ClearEffect();
            UnityEngine.Object.Destroy(this.gameObject);
        }

    }

    //排兵布阵
    //武将单例
    public class GUIMonoArrangeHeroItem : GarvaFen._AALBasicUIWndMono
    {
        /// <summary>
        /// Behaviour-free view holder; each public field is a reference meant to be assigned in the
        /// Unity inspector.
        /// </summary>
        public GameObject goInfo;
        public GameObject goLock;
        public UnityEngine.UI.Slider sldArmy;
        public UnityEngine.UI.Image imgArmyIcon;
        public UnityEngine.UI.Image imgArmyFrame;
        public UnityEngine.UI.Text txtArmyNum;
        public GUIMonoHeroIconItem gUIMonoHeroIconItem;
        public UnityEngine.UI.Text txtName;//英雄名字
        public UnityEngine.UI.Text txtLevel;//英雄等级
        public GameObject armsGo;//兵种图标
        public Text[] attributeValueTxtArray;//属性值 16个属性技能
        public Text[] attributeNameTxtArray;//属性名字
        public GameObject[] attributeGoArray; //属性显示
    }
    //卡片
    public class GUIMonoArrangeTeamItem : GarvaFen._AALBasicUIWndMono
    {
        //空闲
        public Text txtIdle;
        //发亮的图标
        public Image imgResource;
        //状态
        public Text txtStatus;
        //目标名字
        public Text txtTargetName;
        //礼待值
        public Text txtLevel;
        //时间
        public Text txtTime;
        //位置
        public Text txtPosition;
        //采集进度时间
        public Text txtGathererProgressTime;
        //采集进度采集量
        public Text txtGathererProgressCount;
        //采集进度条
        public Slider sldGatherer;
        //时间进度条
        public Slider sliderTime;
        //锁定
        public GameObject goLock;
        //选择
        public GameObject btnSelected;
        //选择出框
        public GameObject goSelected;
        //显示位置出框
        public GameObject goPosition;
        //显示名字出框
        public GameObject goTargetName;
        //显示时间出框
        public GameObject goTime;
        //自动补兵
        public GameObject goSetAuto;

    }
    //驻守显示页面
    public class GUIMonoGarrisonHeroItem : GarvaFen._AALBasicUIWndMono
    {
        /// <summary>
        /// Nothing in this class reads or writes this field.
        /// </summary>
        public int index;

        //武将信息
        public GameObject goHeroInfo;
        //头像
        public GUIMonoHeroIconItem heroIconItem;
        //名字
        public Text txtHeroName;
        //部队职业
        public Text txtHeroClass;
        //部队数量
        public Text txtArmyNum;
        //部队等级
        public Text txtArmyLvl;
        // 部队兵种图标
        public Image imgArmyIcon;
        // 兵种边框
        public Image imgArmyFrame;

        //士兵数
        public Slider sldArmy;
    }
    //驻守卡片
    public class GUIMonoGarrisonListItem : GarvaFen._AALBasicUIWndMono
    {
        /// <summary>
        /// Nothing in this class reads or writes this field; like the other fields, it is assigned
        /// from outside.
        /// </summary>
        public int index;
        //卡片选择框
        public GameObject goSelected;
        //切换按钮
        public GameObject btnTeam;
        // 卡片数量
        public Text txtTeamNum;
        //战力值
        public Text txtPowerNum;
    }

    /// <summary>
    /// Grid item holding one halo entry's icon, background, button and selection marker; it has no
    /// logic of its own.
    /// </summary>
    public class GUIMonoHaloItem : GarvaFen._TALUGUIMonoGridItem 
    {
        public Image imgHalo;
        public Image imgHaloBg;
        public Button btnHaloItem;
        public GameObject goSelect;
    }

    public class GUIMonoHaloOverview : GarvaFen._AALBasicUIWndMono
    {
        /// <summary>
        /// Static path and object name identifying this window's asset; the other windows here
        /// share the same path and differ only in objName.
        /// </summary>
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_HaloOverview"; } }
        #region 界面内容
        public Image imgHaloIcon;
        public Text txtHaloName;
        public Text txtHaloDes;
        public GUIMonoTeamHaloGrid teamHaloGrid;
        public GameObject btnClosed;
        public List<GUIMonoSoliderAttribute> gUIMonoSoliderAttributeList;
        #endregion
    }

    public class GUIMonoSiegeEquipment : GarvaFen._AALBasicUIWndMono
    {
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_SiegeEquipment"; } }

        #region 
        public GameObject btnClose;
        /// <summary>
        /// One view per siege equipment entry; the list order is whatever was set in the inspector.
        /// </summary>
        public List<GUIMonoSiegeEquipMentItem> gUIMonoSiegeEquipMentItem;
        #endregion    
    }

    public class GUIMonoSiegeEquipMentItem : GarvaFen._TALUGUIMonoGridItem
    {
        //图标
        public Image imgSiegeEquipMent;
        //名字
        public Text txtName;
        //穿戴条件
        public Text txtEquipTip;
        //装备
        public GameObject btnEquip;
        //卸下
        public GameObject btnDischarge;
        //替换
        public GameObject btnReplace;
        //穿戴提示
        public GameObject goEquipTip;
        //点击item 打开研究院
        public GameObject btnDevelopment;
    }
    /// <summary>
    /// UI英灵换区
    /// </summary>
    public class GUIMonoSoilerExhibitionChange : MonoBehaviour
    {

    }
    /// <summary>
    /// Serializable so entries can be edited inside UISoilderModellList in the inspector. A null
    /// SoilderModel makes GUIMonoSoilerExhibitionItem load the asset at runtime and store it here.
    /// </summary>
    [Serializable]
    public class UISoilderModel
    {
        public int SoilderID;
        public Spine.Unity.SkeletonDataAsset SoilderModel;
    }
    /// <summary>
    /// UI英灵对象
    /// </summary>
    public class GUIMonoSoilerExhibitionItem : MonoBehaviour
    {
        //SoilderID和对应SkeletonDataAsset
        public List<UISoilderModel> UISoilderModellList;

        /// <summary>
        /// Resolved lazily in InitSoilderInfo; SetSpriteRenderer and SetSkeletonGraphic assume it
        /// is already set.
        /// </summary>
        private Spine.Unity.SkeletonGraphic _m_SkeletonGraphic;
        /// <summary>
        /// Request state kept across the asynchronous load, because assetbundleLoaded receives only
        /// the bundle object: the id, the list index to write back to and the asset name to
        /// extract.
        /// </summary>
        private int _m_loadID;

        private int _m_Index;
        private string _m_AssetName;

        /// <summary>
        /// 设置英灵动画
        /// </summary>
        /// <param name="_soilderID"></param>
        private void SetSpriteRenderer(int _soilderID)
        {
            // Linear search for the first entry whose SoilderID matches; with no match, nothing
            // changes. For id 101 with no assigned model, the asset name is
            // "actor_101_101_SkeletonData", loaded from "actorui/actorui_101".
            for (int i = 0; i < UISoilderModellList.Count; i++)
            {
                if (_soilderID == UISoilderModellList[i].SoilderID)
                {
                    if (UISoilderModellList[i].SoilderModel != null)
                    {
                        _m_SkeletonGraphic.skeletonDataAsset = UISoilderModellList[i].SoilderModel;
                        SetSkeletonGraphic();
                    }
                    else
                    {
                        _m_loadID = _soilderID;
                        _m_Index = i;
                        _m_AssetName = "actor_" + _m_loadID + "_" + _m_loadID + "_SkeletonData";
                        SLGGameResModule.instance.loadAsset("actorui/actorui_" + _soilderID, _m_AssetName, assetbundleLoaded, null);
                    }
                    // Stops at the first match, so with duplicate ids only the earliest entry is
                    // used.
                    break;
                }
            }
        }
        /// <summary>
        /// 动画资源加载进来了
        /// </summary>
        /// <param name="_isSuc"></param>
        /// <param name="_assetObj"></param>
        void assetbundleLoaded(bool _isSuc, GarvaFen.ALAssetBundleObj _assetObj)
        {
            // The name and index are read when the callback runs, so they describe the latest
            // request. The asset is stored back into the list, so later calls for the same id
            // apply it without loading.
            Spine.Unity.SkeletonDataAsset asset = _assetObj.load(_m_AssetName) as Spine.Unity.SkeletonDataAsset;
            _m_SkeletonGraphic.skeletonDataAsset = UISoilderModellList[_m_Index].SoilderModel = asset;
            SetSkeletonGraphic();
        }

        /// <summary>
        /// 初始化Spine
        /// </summary>
        private void SetSkeletonGraphic()
        {
            // Forces a looping "RandomIdle" and rebuilds the skeleton with Initialize(true), so
            // the newly assigned data asset takes effect.
            _m_SkeletonGraphic.startingAnimation = "RandomIdle";
            _m_SkeletonGraphic.startingLoop = true;
            _m_SkeletonGraphic.Initialize(true);
            // Advancing by a random 0 to 20 seconds starts each item at a different point in the
            // animation, so several items do not play in lockstep.
            float nextF = UnityEngine.Random.Range(0, 20f);
            _m_SkeletonGraphic.Update(nextF);
        }


        /// <summary>
        /// 初始化英灵信息
        /// </summary>
        /// <param name="_soilderID"></param>
        public void InitSoilderInfo( int _soilderID) 
        {
            // Fetched once and reused on later calls.
            if (_m_SkeletonGraphic == null)
            {
                _m_SkeletonGraphic = this.transform.GetComponent<Spine.Unity.SkeletonGraphic>();
            }
            SetSpriteRenderer(_soilderID);
        } 
    }

    /// <summary>
    /// UI展示panle
    /// </summary>
    public class GUIMonoSoilerExhibitionPlane : MonoBehaviour
    {
        public List<GUIMonoSoilerExhibitionItem> SoilerExhibitionItem;
        /// <summary>
        /// 显示有英灵
        /// </summary>
        /// <param name="_soilderID"></param>
        public void ShowSoilerExhibitionItem(int _soilderID)
        {
            // Every item receives the same soldier id, and each resolves or loads its asset on its
            // own.
            for (int i = 0; i < SoilerExhibitionItem.Count; i++)
            {
                SoilerExhibitionItem[i].InitSoilderInfo(_soilderID);
            }
        }
    }

    public class GUIMonoSoliderQueryItem : GarvaFen._TALUGUIMonoGridItem
    {
        #region
        //兵头像
        public Image imgIcon;
        //兵边框
        public Image imgFrame;
        //名字
        public Text txtName;
        //空闲数量
        public Text txtFree;
        //受伤数量
        public Text txtInjured;
        //空闲显示
        public GameObject goFree;
        //受伤显示
        public GameObject goInjured;
        //锁定显示
        public GameObject goLock;

        /// <summary>
        /// Plain reference with no handler in this class.
        /// </summary>
        public GameObject btnJump;
        #endregion
    }
    /// <summary>
    /// 换兵界面
    /// </summary>
    public class GUIMonoSoliderSelect : GarvaFen._AALBasicUIWndMono
    {
        /// <summary>
        /// Window identity used alongside the other windows' asset paths; only objName differs.
        /// </summary>
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_SoliderSelect"; } }

        #region
        /// <summary>
        /// Text and image fields describe the currently chosen soldier type; the two lists hold the
        /// selectable types and their attributes.
        /// </summary>
        public Text txtSoliderType;
        public Text txtHasNum;
        public Text txtTroops;

        public GameObject btnClose;
        public GameObject btnReplace;
        public GameObject btnUnLock;
        public GameObject btnConfirm;
        public Image imgIcon;
        public Image imgFrame;
        //兵种列表
        public List<GUIMonoSoliderSelectItem> gUIMonoSoliderSelectItemList;
        //兵种属性
        public List<GUIMonoTeamSoliderAttribute> soliderAttributeList;
        #endregion

    }
    /// <summary>
    /// 换兵兵种对象
    /// </summary>
    public class GUIMonoSoliderSelectItem : GarvaFen._AALBasicUIWndMono
    {
        #region
        //兵种图标
        public Image imgSolider;
        //兵种边框
        public Image imgFrame;
        //选择框
        public Image imgSelect;
        //拥有标志
        public Image imgOwn;
        //锁定
        public GameObject golock;
        #endregion
    }

    public class GUIMonoSwitchSoliderItem : GarvaFen._AALBasicUIWndMono
    {
        #region
        public GUIMonoHeroIconItem heroIconItem;
        public Text txtFreeArm;

        /// <summary>
        /// Attribute rows and selectable soldier types for one hero's switch panel, assigned in the
        /// inspector.
        /// </summary>
        public List<GUIMonoTeamSoliderAttribute> soliderAttributeList;
        public List<GUIMonoSoliderSelectItem> soliderSelectItemList;
        #endregion
    }

    /// <summary>
    /// 部队编辑界面
    /// </summary>
    public class GUIMonoTeamAllocate : GarvaFen._AALBasicUIWndMono
    {
        #region 界面内容
        public Text txtWeight;
        public Text txtPower;

        /// <summary>
        /// Button objects are held as GameObjects rather than Button components, so handlers are
        /// attached through the object.
        /// </summary>
        public GameObject btnSwitchSolider;
        public GameObject btnAddSoldier;
        public GameObject btnAutoAddSoldier;
        public GameObject btnClosed;
        public GameObject btnQuery;
        public GameObject btnAutoSupply;
        public GameObject goMark;
        public List<GUIMonoTeamAllocateItem> teamAllocateItemList;

        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_TeamAllocate"; } }
        #endregion
    }



    public class GUIMonoTeamAllocateItem : GarvaFen._AALBasicUIWndMono
    {
        /// <summary>
        /// Per-hero allocation row; btnLeft and btnRifht flank the quantity slider sldQuantity.
        /// </summary>
        public GUIMonoHeroIconItem heroIconItem;

        public GameObject btnLeft;
        public GameObject btnRifht;
        public GameObject btnLock;

        public Text txtSoldierType;
        public Text txtMaxSoldierQuantity;
        public Text txtHasSoldierQuantity;

        public Image imgSoldierIcon;
        public Image imgSoldierFrame;

        public Slider sldQuantity;

        public GameObject goTip;
        public GameObject goArmsUp;

    }

    /// <summary>
    /// Grid window specialised for GUIMonoHeroGoForTeamAllocate items; all behaviour comes from the
    /// generic base.
    /// </summary>
    public class GUIMonoTeamAllocateGrid : GarvaFen._TALUGUIMonoGridWnd<GUIMonoHeroGoForTeamAllocate>
    {

    }
    //练兵整备
    public class GUIMonoTeamArrange : GarvaFen._AALBasicUIWndMono
    {
        /// <summary>
        /// Window identity for the team arrangement screen, on the same asset path as the other
        /// windows.
        /// </summary>
        public static string assetPath { get { return "ui/ui_game"; } }
        public static string objName { get { return "Win_TeamArrange"; } }

        #region 界面内容
        //退出按钮
        public GameObject btnClosed;
        //部队编辑部分
        public GameObject btnTeamEdit;
        //补给部队
        public GameObject btnSupply;
        //自动补给
        public GameObject btnAutoSupply;
        // 进入驻守
        public GameObject btnGarrison;
        //寻找终点
        public GameObject btnLookForEndPos;
        //寻找队伍
        public GameObject btnLookForTeam;
        //加速
        public GameObject btnSpeedUp;
        //撤退
        public GameObject btnWithdraw;
        //回城
        public GameObject btnWithdrawGarrison;

        // 实力数字
        public Text txtPower;
        // 兵力
        public Text txtArmy;
        //负重
        public Text txtWeight;

        // 技能1
        public GameObject goSkill1;
        // 技能2  
        public GameObject goSkill2;

        // 技能1解锁
        public GameObject BtnLockSkill1;
        // 技能2解锁  
        public GameObject BtnLockSkill2;

        //技能图标1
        public Image imgSkill1;
        //技能图标2
        public Image imgSkill2;

        //技能1
        public Text txtSkill1;
        //技能2 
        public Text txtSkill2;
        //解锁说明1
        public Text txtLockSkill1;
        //解锁说明2
        public Text txtLockSkill2;


        //攻城器械
        public GameObject goApparatusLock;
        /// <summary>
        /// Paired with goApparatusLock as the two alternative siege equipment displays; this class
        /// does not switch between them.
        /// </summary>
        public GameObject goApparatusInfo;

        //名字
        public Text txtApparatusName;
        //等级
        public Text txtApparatusLvl;
        //图标
        public Image imgApparatusIcon;

        //部队卡片
        public List<GUIMonoArrangeTeamItem> GUIMonoArrangeTeamItemList;
        //部将卡片
        public List<GUIMonoArrangeHeroItem> GUIMonoArrangeHeroItemList;
        #endregion
    }

    /// <summary>
    /// Container window specialised for GUIMonoAstrologyTeamItem entries; it adds nothing to the
    /// generic base.
    /// </summary>
    public class GUIMonoTeamAstrologyGrid : GarvaFen._TALUGUIMonoContainerWnd<GUIMonoAstrologyTeamItem>
    {

    }

}
