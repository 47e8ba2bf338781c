/*
 * Battle HUD. ShowWnd stores the hit-point maxima and the replay, auto-fight, speed and
 * level-passed flags, and the show hook resets every bar, icon and skill slot from them. The
 * battle then pushes names, wave, time, hit points, heroes, halos and skills through the public
 * setters. Player input never changes battle state directly: skill, hero skill, speed and
 * auto-fight go through the current BattleController's input service, and skip sets a flag on its
 * meta context. A self re-queuing frame task lowers the shadow hit-point bars. _m_bCanCastSkill
 * and the replay flag together decide which cast buttons and effects show.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using SLGBattle;
using SLGGame.RefData;
using TrueSync;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 战斗界面: 双方名字与总血量, 城墙血量, 波数与剩余时间, 我方武将头像(血量, 怒气, 点击放武将技能),
    /// 两个战法(开启后倒计时, 倒计时结束可释放), 双方光环与增益道具, 以及跳过, 暂停, 加速, 自动战斗按钮.
    /// 界面由BattleReactiveUiViewSystem在战斗开始时打开并随战斗刷新; 按钮通过战斗的输入服务影响战斗.
    /// </summary>
    public class GUIWndBattle : SLGBasicUIWnd<GUIWndBattle, GUIMonoBattleNew>
    {
        /// <summary>
        /// 界面显示期间每帧执行: 血量影子条追随血量条, 已释放的战法关闭可释放光效
        /// </summary>
        private class FrameTask : _IALBaseMonoTask
        {
            /// <summary>
            /// The owning window; its show state and prefab decide whether the task keeps running.
            /// </summary>
            private GUIWndBattle _m_Wnd;
            /// <summary>
            /// Set by _onShowWnd before queuing and cleared by deal when the chain stops, so at
            /// most one chain of frame tasks runs at a time.
            /// </summary>
            public bool isRunning;

            public FrameTask(GUIWndBattle _wnd)
            {
                _m_Wnd = _wnd;
            }

            public void deal()
            {
                // Stops without re-queuing once the window is hidden or unloaded; clearing
                // isRunning lets the next show start a new chain.
                if (!_m_Wnd.isShow || null == _m_Wnd.wnd)
                {
                    isRunning = false;
                    return;
                }
                _m_Wnd._updateFrame();
                // Re-queues itself for the next frame, so the chain lasts only as long as the
                // window stays shown.
                ALMonoTaskMgr.instance.addNextFrameTask(this);
            }
        }

        //影子条每秒追随的比例
        private const float _SHADOW_SPEED = 0.5f;

        /// <summary>
        /// One item per hero slot in the prefab, indexed by the team position that InitHeroItem,
        /// SetHeroHp and SetHeroSp receive.
        /// </summary>
        private List<GUIWndBattleHeroItem> _m_HeroItemList;
        private GUIWndBattlePlayerHalo _m_MyHalo;
        private GUIWndBattlePlayerHalo _m_EnemyHalo;
        /// <summary>
        /// Slot counts are fixed by the prefab; _setBuffIcon fills the slots in order and hides the
        /// rest.
        /// </summary>
        private List<GUIWndPlayBuffIcon> _m_MyBuffIconList;
        private List<GUIWndPlayBuffIcon> _m_EnemyBuffIconList;
        private WCGGuiWndSprite _m_wSkill1Icon;
        private WCGGuiWndSprite _m_wSkill2Icon;
        /// <summary>
        /// Created once in the constructor and reused across openings.
        /// </summary>
        private FrameTask _m_FrameTask;

        //打开界面时的数据
        private float _m_fMyHpMax;
        /// <summary>
        /// Full value of the enemy bar, replaced for each battleground by RefreshEnemyHpMax.
        /// </summary>
        private float _m_fEnemyHpMax;
        /// <summary>
        /// When set, casting is blocked, the auto-fight button is hidden and skip is allowed.
        /// </summary>
        private bool _m_bIsReplay;
        private bool _m_bIsAutoFight;
        /// <summary>
        /// Decides which speed button shows; it stays 1 until ShowWnd or a speed click sets it.
        /// </summary>
        private float _m_fTimeScale;
        private bool _m_bIsLevelPass;

        //战法
        private PlayerSkillInfo _m_Skill1;
        private PlayerSkillInfo _m_Skill2;
        /// <summary>
        /// True once the skill's countdown has ended, or at once when the slot has no skill; the
        /// cast and ready-effect checks require it.
        /// </summary>
        private bool _m_bIsSkill1Over;
        private bool _m_bIsSkill2Over;
        //是否允许释放技能(BattleReactiveUiViewSystem.OnSkillReleaseSwitch)
        private bool _m_bCanCastSkill;

        public GUIWndBattle()
            : base(EALUIWndLayer.NORMAL)
        {
            _m_HeroItemList = new List<GUIWndBattleHeroItem>();
            _m_MyBuffIconList = new List<GUIWndPlayBuffIcon>();
            _m_EnemyBuffIconList = new List<GUIWndPlayBuffIcon>();
            _m_FrameTask = new FrameTask(this);
            _m_fTimeScale = 1f;
            _m_bCanCastSkill = true;
        }

        #region _ASLGBasicUIWnd
        protected override string _monoAssetPath
        {
            get { return GUIMonoBattleNew.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoBattleNew.objName; }
        }

        protected override void _onWndInitDone()
        {
            for (int i = 0; i < wnd.gUIMonoBattleHeroItem.Count; i++)
            {
                _m_HeroItemList.Add(new GUIWndBattleHeroItem(wnd.gUIMonoBattleHeroItem[i]));
            }
            if (null != wnd.myBattlePlayerHalo)
                _m_MyHalo = new GUIWndBattlePlayerHalo(wnd.myBattlePlayerHalo);
            if (null != wnd.enemyBattlePlayerHalo)
                _m_EnemyHalo = new GUIWndBattlePlayerHalo(wnd.enemyBattlePlayerHalo);
            for (int i = 0; i < wnd.myBuffIconList.Count; i++)
            {
                _m_MyBuffIconList.Add(new GUIWndPlayBuffIcon(wnd.myBuffIconList[i]));
            }
            for (int i = 0; i < wnd.enemyBuffIconList.Count; i++)
            {
                _m_EnemyBuffIconList.Add(new GUIWndPlayBuffIcon(wnd.enemyBuffIconList[i]));
            }
            _m_wSkill1Icon = new WCGGuiWndSprite(wnd.imgSkill1);
            _m_wSkill2Icon = new WCGGuiWndSprite(wnd.imgSkill2);

            ALUGUICommon.combineBtnClick(wnd.btnSkip, OnClickSkip);
            ALUGUICommon.combineBtnClick(wnd.btnPause, OnClickPause);
            ALUGUICommon.combineBtnClick(wnd.btnSpeedOne, OnClickSpeedOne);
            ALUGUICommon.combineBtnClick(wnd.btnSpeedTwo, OnClickSpeedTwo);
            ALUGUICommon.combineBtnClick(wnd.btnAutoFight, OnClickAutoFight);
            ALUGUICommon.combineBtnClick(wnd.btnSkill1, OnClickSkill1);
            ALUGUICommon.combineBtnClick(wnd.btnSkill2, OnClickSkill2);
        }

        protected override void _onShowWnd()
        {
            // Skill state is cleared on every show, so nothing from the last battle survives until
            // InitPlayerSkill runs.
            _m_bCanCastSkill = true;
            _m_bIsSkill1Over = false;
            _m_bIsSkill2Over = false;
            _m_Skill1 = null;
            _m_Skill2 = null;

            //血量
            wnd.sldMyHp.value = 1f;
            // Shadows start equal to their bars, so nothing slides at the start of the battle.
            wnd.sldMyHpShadow.value = 1f;
            wnd.sldEnemyHp.value = 1f;
            wnd.sldEnemyHpShadow.value = 1f;
            wnd.sldWallHp.value = 1f;
            // The wall bar stays hidden until SetHasCityShow reports a city.
            ALUGUICommon.setGameObjEnable(wnd.goWallHP, false);

            //武将头像在OpenCallBack中按上阵武将设置
            for (int i = 0; i < _m_HeroItemList.Count; i++)
            {
                _m_HeroItemList[i].hideWnd();
            }
            for (int i = 0; i < _m_MyBuffIconList.Count; i++)
            {
                _m_MyBuffIconList[i].hideWnd();
            }
            for (int i = 0; i < _m_EnemyBuffIconList.Count; i++)
            {
                _m_EnemyBuffIconList[i].hideWnd();
            }
            ALUGUICommon.setGameObjEnable(wnd.goSkill1, false);
            ALUGUICommon.setGameObjEnable(wnd.goSkill2, false);

            //按钮: 已通关的关卡与回放可跳过, 回放不能自动战斗
            ALUGUICommon.setGameObjEnable(wnd.goBtnList, true);
            // These flags come from ShowWnd, which must run before showWnd so they match the new
            // battle.
            ALUGUICommon.setGameObjEnable(wnd.btnSkip, _m_bIsReplay || _m_bIsLevelPass);
            ALUGUICommon.setGameObjEnable(wnd.btnAutoFight, !_m_bIsReplay);
            _refreshAutoFight();
            _refreshSpeed();

            // If the window was hidden and shown again before deal's next run, the old chain is
            // still alive; the flag stops a second chain from being queued.
            if (!_m_FrameTask.isRunning)
            {
                _m_FrameTask.isRunning = true;
                ALMonoTaskMgr.instance.addNextFrameTask(_m_FrameTask);
            }
        }

        protected override void _onHideWnd()
        {
            // Closing the HUD also closes the pause window opened from it.
            if (GUIWndBattlePause.instance.isShow)
                GUIWndBattlePause.instance.hideWnd();
        }

        protected override void _onReset()
        {
            for (int i = 0; i < _m_HeroItemList.Count; i++)
            {
                _m_HeroItemList[i].resetWnd();
            }
            for (int i = 0; i < _m_MyBuffIconList.Count; i++)
            {
                _m_MyBuffIconList[i].resetWnd();
            }
            for (int i = 0; i < _m_EnemyBuffIconList.Count; i++)
            {
                _m_EnemyBuffIconList[i].resetWnd();
            }
            if (null != _m_MyHalo)
                _m_MyHalo.resetWnd();
            if (null != _m_EnemyHalo)
                _m_EnemyHalo.resetWnd();
            // Reset only frees the skill textures; discard later disposes the sprite wrappers
            // themselves.
            if (null != _m_wSkill1Icon)
                _m_wSkill1Icon.discardTexture();
            if (null != _m_wSkill2Icon)
                _m_wSkill2Icon.discardTexture();
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < _m_HeroItemList.Count; i++)
            {
                _m_HeroItemList[i].discard();
            }
            _m_HeroItemList.Clear();
            for (int i = 0; i < _m_MyBuffIconList.Count; i++)
            {
                _m_MyBuffIconList[i].discard();
            }
            _m_MyBuffIconList.Clear();
            for (int i = 0; i < _m_EnemyBuffIconList.Count; i++)
            {
                _m_EnemyBuffIconList[i].discard();
            }
            _m_EnemyBuffIconList.Clear();
            if (null != _m_MyHalo)
            {
                _m_MyHalo.discard();
                _m_MyHalo = null;
            }
            if (null != _m_EnemyHalo)
            {
                _m_EnemyHalo.discard();
                _m_EnemyHalo = null;
            }
            if (null != _m_wSkill1Icon)
            {
                _m_wSkill1Icon.discard();
                _m_wSkill1Icon = null;
            }
            if (null != _m_wSkill2Icon)
            {
                _m_wSkill2Icon.discard();
                _m_wSkill2Icon = null;
            }
        }
        #endregion

        /// <summary>
        /// 战斗开始时打开界面
        /// </summary>
        /// <param name="_myHp">我方武将总血量(血量条的满值)</param>
        /// <param name="_enemyHp">第一个战场敌方武将总血量</param>
        /// <param name="_isReplay">是否回放</param>
        /// <param name="_isAutoFight">是否自动战斗</param>
        /// <param name="_levelId">关卡(界面不按关卡区分)</param>
        /// <param name="_timeScale">战斗速度</param>
        /// <param name="_isLevelPass">关卡是否已通关(可跳过)</param>
        /// <param name="_openCallBack">界面显示后的回调</param>
        public void ShowWnd(float _myHp, float _enemyHp, bool _isReplay, bool _isAutoFight, int _levelId, FP _timeScale, bool _isLevelPass, Action _openCallBack)
        {
            _m_fMyHpMax = _myHp;
            _m_fEnemyHpMax = _enemyHp;
            _m_bIsReplay = _isReplay;
            _m_bIsAutoFight = _isAutoFight;
            // FP is converted to float once; this value is only compared against 1 to pick the
            // speed button.
            _m_fTimeScale = (float)_timeScale;
            _m_bIsLevelPass = _isLevelPass;
            showWnd(_openCallBack);
        }

        public void SetPlayerName(string _myName, string _enemyName)
        {
            ALUGUICommon.setLabelTxt(wnd.txtmyName, _myName);
            ALUGUICommon.setLabelTxt(wnd.txtenemyName, _enemyName);
        }

        /// <summary>
        /// 当前战场/战场总数
        /// </summary>
        public void SetBattlegroundShow(int _curBattleGround, int _maxBattleNum)
        {
            //战斗加载时界面尚未加载, 打开时由OpenCallBack设置
            if (null == wnd)
                return;
            ALUGUICommon.setLabelTxt(wnd.txtWave, StringUtil.StringBuild(_curBattleGround, "/", _maxBattleNum));
        }

        /// <summary>
        /// 剩余战斗时间(秒), 显示为 分:秒
        /// </summary>
        public void UpdateBattleTime(int _timeLeft)
        {
            if (_timeLeft < 0)
                _timeLeft = 0;
            // Example: 125 seconds shows "02:05"; negative inputs are clamped above and show
            // "00:00".
            ALUGUICommon.setLabelTxt(wnd.txtTime, string.Format("{0:D2}:{1:D2}", _timeLeft / 60, _timeLeft % 60));
        }

        public void SetHasCityShow(bool _hasCity)
        {
            ALUGUICommon.setGameObjEnable(wnd.goWallHP, _hasCity);
        }

        public void RefreshCityWallHp(float _rate)
        {
            wnd.sldWallHp.value = _rate;
        }

        /// <summary>
        /// 一方武将的当前总血量
        /// </summary>
        public void RefreshCompHP(Comp _comp, float _hp)
        {
            // Attacker values drive the player's bar and any other side drives the enemy bar. A
            // zero or negative maximum gives an empty bar instead of dividing by zero; for
            // example, 300 of 1200 gives 0.25.
            if (_comp == Comp.Attacker)
                wnd.sldMyHp.value = _m_fMyHpMax <= 0f ? 0f : _hp / _m_fMyHpMax;
            else
                wnd.sldEnemyHp.value = _m_fEnemyHpMax <= 0f ? 0f : _hp / _m_fEnemyHpMax;
        }

        /// <summary>
        /// 进入新战场: 敌方血量条的满值换为新战场敌方武将总血量
        /// </summary>
        public void RefreshEnemyHpMax(float _hp)
        {
            if (null == wnd)
                return;
            _m_fEnemyHpMax = _hp;
            // Both bars jump to full together, so the shadow does not slide down from the previous
            // battleground's value.
            wnd.sldEnemyHp.value = 1f;
            wnd.sldEnemyHpShadow.value = 1f;
        }

        /// <summary>
        /// 武将头像, 按阵型位置
        /// </summary>
        public void InitHeroItem(uint _instanceId, int _teamIndex, uint _sp, Actor _actor)
        {
            // Positions outside the prefab's slot range are ignored, so a larger team only shows
            // its first slots.
            if (_teamIndex < 0 || _teamIndex >= _m_HeroItemList.Count)
                return;
            _m_HeroItemList[_teamIndex].InitHero(_instanceId, _sp, _actor);
            // A replay never allows casting, whatever the battle's switch says.
            _m_HeroItemList[_teamIndex].SetCanCastSkill(_m_bCanCastSkill && !_m_bIsReplay);
        }

        public void SetHeroHp(int _teamIndex, float _rate)
        {
            if (_teamIndex < 0 || _teamIndex >= _m_HeroItemList.Count)
                return;
            _m_HeroItemList[_teamIndex].SetHp(_rate);
        }

        public void SetHeroSp(int _teamIndex, float _rate)
        {
            if (_teamIndex < 0 || _teamIndex >= _m_HeroItemList.Count)
                return;
            _m_HeroItemList[_teamIndex].SetSp(_rate);
        }

        /// <summary>
        /// 双方的增益道具图标
        /// </summary>
        public void SetPlayerHalo(List<int> _myItemList, List<int> _enemyItemList)
        {
            _setBuffIcon(_m_MyBuffIconList, _myItemList);
            _setBuffIcon(_m_EnemyBuffIconList, _enemyItemList);
        }

        private static void _setBuffIcon(List<GUIWndPlayBuffIcon> _iconList, List<int> _itemList)
        {
            for (int i = 0; i < _iconList.Count; i++)
            {
                // Example with 4 slots and items [7, 9]: slots 0 and 1 show and slots 2 and 3
                // hide. A null list hides every slot, and items beyond the slot count are dropped.
                if (null != _itemList && i < _itemList.Count)
                {
                    _iconList[i].InitBuffInfo(_itemList[i]);
                    _iconList[i].showWnd();
                }
                else
                {
                    _iconList[i].hideWnd();
                }
            }
        }

        /// <summary>
        /// 我方生效的光环
        /// </summary>
        public void MyEnemyHalo(List<int> _haloList)
        {
            // _haloList must not be null, since its Count is read first.
            ALUGUICommon.setLabelTxt(wnd.txtMyHaloNum, _haloList.Count);
            if (null != _m_MyHalo)
                _m_MyHalo.SetHalo(_haloList);
        }

        /// <summary>
        /// 敌方当前战场生效的光环
        /// </summary>
        public void SetEnemyHalo(List<int> _haloList)
        {
            // Calls made before the prefab is loaded are ignored.
            if (null == wnd)
                return;
            ALUGUICommon.setLabelTxt(wnd.txtEnemyNum, _haloList.Count);
            if (null != _m_EnemyHalo)
                _m_EnemyHalo.SetHalo(_haloList);
        }

        #region 战法
        /// <summary>
        /// 我方的两个战法; 未配置的战法不显示. 倒计时在战法开启(SetSkillNCountdown)后开始
        /// </summary>
        public void InitPlayerSkill(PlayerSkillInfo _skill1, PlayerSkillInfo _skill2)
        {
            _m_Skill1 = _isSkillSet(_skill1) ? _skill1 : null;
            _m_Skill2 = _isSkillSet(_skill2) ? _skill2 : null;
            // A missing skill counts as already over, so its countdown setter returns true at
            // once.
            _m_bIsSkill1Over = null == _m_Skill1;
            _m_bIsSkill2Over = null == _m_Skill2;
            _initSkill(_m_Skill1, wnd.goSkill1, _m_wSkill1Icon, wnd.txtSkill1Name, wnd.imgSkill1Mask, wnd.txtSkillCD1, wnd.goSfxSkill1);
            _initSkill(_m_Skill2, wnd.goSkill2, _m_wSkill2Icon, wnd.txtSkill2Name, wnd.imgSkill2Mask, wnd.txtSkillCD2, wnd.goSfxSkill2);
            _refreshSkillBtn();
        }

        private static bool _isSkillSet(PlayerSkillInfo _skill)
        {
            // A SkillType of 0 marks an empty slot.
            return null != _skill && _skill.SkillType != 0;
        }

        private static void _initSkill(PlayerSkillInfo _skill, GameObject _goSkill, WCGGuiWndSprite _icon, UnityEngine.UI.Text _txtName,
            UnityEngine.UI.Image _imgMask, UnityEngine.UI.Text _txtCD, GameObject _goSfx)
        {
            ALUGUICommon.setGameObjEnable(_goSkill, null != _skill);
            if (null == _skill)
                return;
            AstrologyTypeDoc _t_doc = AstrologyTypeDocTable.AstrologyTypeDocsByKey(_skill.SkillType);
            // The icon is set only when the type lists at least one, and the first entry is used.
            if (_t_doc.AstrologyIconLength > 0)
                _icon.setTexture(_t_doc.AstrologyIcon(0).Value.MainId, _t_doc.AstrologyIcon(0).Value.SubId);
            ALUGUICommon.setLabelTxt(_txtName, SLGLanguageSqlite.instance.GetLanguage(_t_doc.AstrologyName));
            _imgMask.fillAmount = 1f;
            ALUGUICommon.setGameObjEnable(_txtCD, true);
            // Starts at the full cooldown rounded up under a full mask; for example, 12.3 seconds
            // shows 13.
            ALUGUICommon.setLabelTxt(_txtCD, Mathf.CeilToInt((float)_skill.SkillCD));
            ALUGUICommon.setGameObjEnable(_goSfx, false);
        }

        /// <summary>
        /// 战法1倒计时, _timer为战法开启后经过的时间; 倒计时结束(或没有战法)时返回true
        /// </summary>
        public bool SetSkill1Countdown(float _timer)
        {
            _m_bIsSkill1Over = _setSkillCountdown(_m_Skill1, _timer, wnd.imgSkill1Mask, wnd.txtSkillCD1, wnd.goSfxSkill1);
            return _m_bIsSkill1Over;
        }

        public bool SetSkill2Countdown(float _timer)
        {
            _m_bIsSkill2Over = _setSkillCountdown(_m_Skill2, _timer, wnd.imgSkill2Mask, wnd.txtSkillCD2, wnd.goSfxSkill2);
            return _m_bIsSkill2Over;
        }

        private bool _setSkillCountdown(PlayerSkillInfo _skill, float _timer, UnityEngine.UI.Image _imgMask, UnityEngine.UI.Text _txtCD, GameObject _goSfx)
        {
            if (null == _skill)
                return true;
            float _t_cd = (float)_skill.SkillCD;
            // Example: a cooldown of 20 and a timer of 5 leave 15, so the mask is 0.75 full and
            // the label reads 15; from a timer of 20 onward the skill is ready. A cooldown of 0
            // goes straight to the ready branch for any timer of 0 or more, so the division never
            // runs with 0.
            float _t_left = _t_cd - _timer;
            if (_t_left > 0f)
            {
                _imgMask.fillAmount = _t_left / _t_cd;
                ALUGUICommon.setLabelTxt(_txtCD, Mathf.CeilToInt(_t_left));
                return false;
            }
            //倒计时结束: 未释放的战法显示可释放
            _imgMask.fillAmount = _skill.IsRelease ? 1f : 0f;
            ALUGUICommon.setGameObjEnable(_txtCD, false);
            ALUGUICommon.setGameObjEnable(_goSfx, !_skill.IsRelease && _m_bCanCastSkill);
            return true;
        }

        /// <summary>
        /// 引导: 我方该类型的战法倒计时已结束且未释放
        /// </summary>
        public bool IsGuideSkillCanCast(int _skillType)
        {
            // Skill 1 is checked first, so if both slots share a type, only skill 1 answers.
            if (null != _m_Skill1 && _m_Skill1.SkillType == _skillType)
                return _m_bIsSkill1Over && !_m_Skill1.IsRelease;
            if (null != _m_Skill2 && _m_Skill2.SkillType == _skillType)
                return _m_bIsSkill2Over && !_m_Skill2.IsRelease;
            return false;
        }

        /// <summary>
        /// 战斗允许释放技能: 显示技能按钮
        /// </summary>
        public void RestoreSkillBtn()
        {
            _m_bCanCastSkill = true;
            _refreshSkillBtn();
        }

        /// <summary>
        /// 战斗不允许释放技能(如大招演出中): 隐藏技能按钮
        /// </summary>
        public void HideSkillBtn()
        {
            _m_bCanCastSkill = false;
            _refreshSkillBtn();
        }

        private void _refreshSkillBtn()
        {
            if (null == wnd)
                return;
            // Buttons also depend on replay, while the ready effects below depend only on the
            // battle's switch.
            bool _t_canCast = _m_bCanCastSkill && !_m_bIsReplay;
            ALUGUICommon.setGameObjEnable(wnd.btnSkill1, _t_canCast && null != _m_Skill1);
            ALUGUICommon.setGameObjEnable(wnd.btnSkill2, _t_canCast && null != _m_Skill2);
            ALUGUICommon.setGameObjEnable(wnd.goSfxSkill1, _m_bCanCastSkill && _m_bIsSkill1Over && null != _m_Skill1 && !_m_Skill1.IsRelease);
            ALUGUICommon.setGameObjEnable(wnd.goSfxSkill2, _m_bCanCastSkill && _m_bIsSkill2Over && null != _m_Skill2 && !_m_Skill2.IsRelease);
            // Hero portraits follow the same rule, so hero skills are blocked together with the
            // player skills.
            for (int i = 0; i < _m_HeroItemList.Count; i++)
            {
                _m_HeroItemList[i].SetCanCastSkill(_t_canCast);
            }
        }

        private void OnClickSkill1(GameObject _go)
        {
            _castPlayerSkill(_m_Skill1, 0, _m_bIsSkill1Over);
        }

        private void OnClickSkill2(GameObject _go)
        {
            _castPlayerSkill(_m_Skill2, 1, _m_bIsSkill2Over);
        }

        private void _castPlayerSkill(PlayerSkillInfo _skill, int _skillIndex, bool _isOver)
        {
            // The checks repeat the button's conditions, so a late click does nothing. The window
            // never marks the skill released itself; _updateFrame hides the ready effect once
            // IsRelease turns true.
            if (null == _skill || !_isOver || _skill.IsRelease || !_m_bCanCastSkill)
                return;
            BattleController _t_battle = _getBattle();
            if (null == _t_battle)
                return;
            // Index 0 or 1 selects the slot; _getMyComp supplies the side, so a defending player
            // casts for the defender.
            _t_battle.Services.inputService.OnCastPlaySkill(_getMyComp(_t_battle), _skillIndex);
        }

        /// <summary>
        /// 点击武将头像释放武将技能
        /// </summary>
        public void CastHeroSkill(uint _instanceId)
        {
            // Uses the same gate that _refreshSkillBtn applies to the portraits.
            if (_m_bIsReplay || !_m_bCanCastSkill)
                return;
            BattleController _t_battle = _getBattle();
            if (null == _t_battle)
                return;
            _t_battle.Services.inputService.OnCastHeroSkill(_instanceId);
        }
        #endregion

        /// <summary>
        /// 引导: 显示或隐藏战斗按钮
        /// </summary>
        public void SetBattleBtnStage(bool _show)
        {
            ALUGUICommon.setGameObjEnable(wnd.goBtnList, _show);
        }

        #region 按钮
        private void OnClickSkip(GameObject _go)
        {
            BattleController _t_battle = _getBattle();
            if (null == _t_battle)
                return;
            // The button is hidden before the flag is set, so skip can only be pressed once.
            ALUGUICommon.setGameObjEnable(wnd.btnSkip, false);
            _t_battle.Contexts.meta.isSkip = true;
        }

        private void OnClickPause(GameObject _go)
        {
            GUIWndBattlePause.instance.showWnd();
        }

        private void OnClickSpeedOne(GameObject _go)
        {
            // The 1x button, visible at normal speed, switches to 2; the 2x button switches back
            // to 1.
            _changeSpeed(2);
        }

        private void OnClickSpeedTwo(GameObject _go)
        {
            _changeSpeed(1);
        }

        /// <summary>
        /// 战斗速度: 保存到设置, 战斗时间与Unity时间同时改变(同BattleReactiveUiViewSystem开始战斗时)
        /// </summary>
        private void _changeSpeed(int _speed)
        {
            // Example: pressing at 1x gives speed 2, a frame rate of 45 and a Time.timeScale of 2.
            // The shadow bars use unscaled time, so their pace does not change.
            Singleton<SettingMgr>.instance.battleSpeed = _speed;
            _m_fTimeScale = _speed;
            Application.targetFrameRate = _speed > 1 ? 45 : 30;
            Time.timeScale = _speed;
            BattleController _t_battle = _getBattle();
            if (null != _t_battle)
                _t_battle.Services.inputService.OnTimeScaleChange(_speed);
            _refreshSpeed();
        }

        private void _refreshSpeed()
        {
            // At 1 or below the speed-up button shows, and above 1 the other one does, so exactly
            // one is visible.
            ALUGUICommon.setGameObjEnable(wnd.btnSpeedOne, _m_fTimeScale <= 1f);
            ALUGUICommon.setGameObjEnable(wnd.btnSpeedTwo, _m_fTimeScale > 1f);
        }

        private void OnClickAutoFight(GameObject _go)
        {
            if (_m_bIsReplay)
                return;
            // The setting and the icon change even when no battle exists; the input service is
            // told only when there is one.
            _m_bIsAutoFight = !_m_bIsAutoFight;
            Singleton<SettingMgr>.instance.isAutoFight = _m_bIsAutoFight;
            BattleController _t_battle = _getBattle();
            if (null != _t_battle)
                _t_battle.Services.inputService.OnAutoFightChg(_m_bIsAutoFight);
            _refreshAutoFight();
        }

        private void _refreshAutoFight()
        {
            ALUGUICommon.setGameObjEnable(wnd.goAutoIcon, _m_bIsAutoFight);
            ALUGUICommon.setGameObjEnable(wnd.goHandIcon, !_m_bIsAutoFight);
        }
        #endregion

        private static BattleController _getBattle()
        {
            // Returns null when no BattleControllerMono singleton is valid, and every caller then
            // does nothing.
            if (!SingletonMonoBehaviour<BattleControllerMono>.IsValid())
                return null;
            return SingletonMonoBehaviour<BattleControllerMono>.Instance.CurrentBattle;
        }

        /// <summary>
        /// 玩家不是防守方时即为进攻方(同BattleReactiveUiViewSystem)
        /// </summary>
        private static Comp _getMyComp(BattleController _battle)
        {
            var _t_defence = _battle.Contexts.logic.battle.DefenceInfo;
            // A null DefenceInfo also makes the player the attacker.
            return null != _t_defence && _t_defence.PlayerID == Singleton<CharacterMgr>.instance.PlayerId ? Comp.Defender : Comp.Attacker;
        }

        private void _updateFrame()
        {
            // Unscaled time keeps the shadow pace the same at 2x battle speed; at 0.5 per second
            // and 30 fps, each step is about 0.017.
            float _t_step = _SHADOW_SPEED * Time.unscaledDeltaTime;
            _followShadow(wnd.sldMyHpShadow, wnd.sldMyHp.value, _t_step);
            _followShadow(wnd.sldEnemyHpShadow, wnd.sldEnemyHp.value, _t_step);
            //自动战斗或回放释放的战法
            if (null != _m_Skill1 && _m_Skill1.IsRelease)
                ALUGUICommon.setGameObjEnable(wnd.goSfxSkill1, false);
            if (null != _m_Skill2 && _m_Skill2.IsRelease)
                ALUGUICommon.setGameObjEnable(wnd.goSfxSkill2, false);
        }

        /// <summary>
        /// 影子条逐渐降到血量条的位置, 回血时直接跟上
        /// </summary>
        private static void _followShadow(UnityEngine.UI.Slider _shadow, float _value, float _step)
        {
            // Example: the shadow is at 1.0 and the bar drops to 0.6; the shadow falls 0.5 per
            // second and reaches 0.6 after 0.8 seconds. If the bar rises to 0.8 instead, the
            // shadow jumps there at once.
            if (_shadow.value <= _value)
                _shadow.value = _value;
            else
                _shadow.value = Mathf.Max(_value, _shadow.value - _step);
        }
    }
}
