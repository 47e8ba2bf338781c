/*
 * Shows a detail popup for one hero. OpenWnd stores the DataHero and shows the window. _onShowWnd
 * then scrolls to the top and calls SetData, which fills the hero icon, army and camp sprites,
 * integer and percentage attribute labels, and six evaluation sprites. _onWndInitDone wraps each
 * optional widget only if the mono provides it, and SetData null-checks every wrapper. _onReset
 * releases the sprites' textures but keeps the wrappers, while _onDiscard discards and nulls them.
 */
using GarvaFen;
using static SLGGame.HeroModule;
using UnityEngine;

//-----------------------------------------------------------------------------
namespace SLGGame
{
    public class GUIWndHeroAttributeDetai : SLGBasicUIWnd<GUIWndHeroAttributeDetai, GUIMonoHeroAttributeDetai>
    {
        /// <summary>
        /// Registered on the ADDITION window layer; the asset path, object name and resource module
        /// come from the properties below.
        /// </summary>
        public GUIWndHeroAttributeDetai() : base(EALUIWndLayer.ADDITION) { }


        //---------------------------------------------------------------------
        protected override string _monoAssetPath   { get { return GUIMonoHeroAttributeDetai.assetPath; } }
        protected override string _monoObjName     { get { return GUIMonoHeroAttributeDetai.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        //---------------------------------------------------------------------
        private WCGGuiWndSprite     _m_wSptStyle;
        private WCGGuiWndSprite     _m_wSptCamp;
        private WCGGuiWndSprite     _m_wSptAtk;
        private WCGGuiWndSprite     _m_wSptDef;
        private WCGGuiWndSprite     _m_wSptAux;
        private WCGGuiWndSprite     _m_wSptStrategy;
        private WCGGuiWndSprite     _m_wSptInterior;
        private WCGGuiWndSprite     _m_wSpCharm;

        /// <summary>
        /// The hero shown by SetData, set by OpenWnd and kept until the next OpenWnd.
        /// </summary>
        private DataHero heroData;
        private GUIWndHeroIconItem wndHeroItem;

        /// <summary>
        /// Each wrapper is made only when its image or item exists on the mono; missing widgets
        /// leave their fields null.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null != wnd.monoHeroItem)
                wndHeroItem = new GUIWndHeroIconItem(wnd.monoHeroItem);

            if (null != wnd.imgStyle)
                _m_wSptStyle = new WCGGuiWndSprite(wnd.imgStyle);

            if (null != wnd.imgCamp)
                _m_wSptCamp = new WCGGuiWndSprite(wnd.imgCamp);

            if (null != wnd.imgEvaluateAtk)
                _m_wSptAtk = new WCGGuiWndSprite(wnd.imgEvaluateAtk);

            if (null != wnd.imgEvaluateDef)
                _m_wSptDef = new WCGGuiWndSprite(wnd.imgEvaluateDef);

            if (null != wnd.imgEvaluateAux)
                _m_wSptAux = new WCGGuiWndSprite(wnd.imgEvaluateAux);

            if (null != wnd.imgEvaluateStrategy)
                _m_wSptStrategy = new WCGGuiWndSprite(wnd.imgEvaluateStrategy);

            if (null != wnd.imgEvaluateInterior)
                _m_wSptInterior = new WCGGuiWndSprite(wnd.imgEvaluateInterior);

            if (null != wnd.imgEvaluateCharm)
                _m_wSpCharm = new WCGGuiWndSprite(wnd.imgEvaluateCharm);

            // Close only hides the window; the stored hero and wrappers persist until reset or
            // discard.
            ALUGUICommon.combineBtnClick(wnd.btnClose,OnClickClose);

        }

        protected override void _onShowWnd()
        {
            if (wnd.scroll != null)
            {
                // 1.0 is the top of a vertical ScrollRect, so each showing starts at the first
                // rows.
                wnd.scroll.verticalNormalizedPosition = 1.0f;
            }
            SetData();
        }
        protected override void _onHideWnd()
        {
            
        }

        //---------------------------------------------------------------------
        protected override void _onReset()
        {
            // Only textures are released here; the wrappers survive, so SetData can set new
            // textures on them later.
            if (null != _m_wSptStyle)
            {
                _m_wSptStyle.discardTexture();
            }
            if (null != _m_wSptCamp)
            {
                _m_wSptCamp.discardTexture();
            }
            if (null != _m_wSptAtk)
            {
                _m_wSptAtk.discardTexture();
            }
            if (null != _m_wSptDef)
            {
                _m_wSptDef.discardTexture();
            }
            if (null != _m_wSptAux)
            {
                _m_wSptAux.discardTexture();
            }
            if (null != _m_wSptStrategy)
            {
                _m_wSptStrategy.discardTexture();
            }
            if (null != _m_wSptInterior)
            {
                _m_wSptInterior.discardTexture();
            }
            if (null != _m_wSpCharm)
            {
                _m_wSpCharm.discardTexture();
            }
        }
        //---------------------------------------------------------------------
        protected override void _onDiscard()
        {
            // Discards each sprite wrapper that exists and nulls all eight sprite fields.
            if (null != _m_wSptStyle)
            {
                _m_wSptStyle.discard();
            }
            _m_wSptStyle = null;
            if (null != _m_wSptCamp)
            {
                _m_wSptCamp.discard();
            }
            _m_wSptCamp = null;
            if (null != _m_wSptAtk)
            {
                _m_wSptAtk.discard();
            }
            if (null != _m_wSptDef)
            {
                _m_wSptDef.discard();
            }
            if (null != _m_wSptAux)
            {
                _m_wSptAux.discard();
            }
            if (null != _m_wSptStrategy)
            {
                _m_wSptStrategy.discard();
            }
            if (null != _m_wSptInterior)
            {
                _m_wSptInterior.discard();
            }
            if (null != _m_wSpCharm)
            {
                _m_wSpCharm.discard();
            }
            _m_wSptAtk = null;
            _m_wSptDef = null;
            _m_wSptAux = null;
            _m_wSptStrategy = null;
            _m_wSptInterior = null;
            _m_wSpCharm = null;
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        /// <summary>
        /// The hero is stored before showWnd so that SetData, reached through _onShowWnd, reads the
        /// new hero.
        /// </summary>
        public void OpenWnd(DataHero _hero)
        {
            heroData = _hero;
            showWnd();
        }

        private void SetData()
        {
            if (wndHeroItem != null)
            {
                wndHeroItem.SetItemInfo(heroData);
            }

            if (_m_wSptStyle != null)
            {
                // The army and camp icons come from BizHero sprite lookups keyed by the hero's
                // army type and by the camp type in its reference data.
                _m_wSptStyle.setTexture(BizHero.GetArmyTypeSprite(heroData.ArmyType));
            }
            if (_m_wSptCamp != null)
            {
                _m_wSptCamp.setTexture(BizHero.GetCampTypeSprite(heroData.ActorRefdata.ActorCampType));
            }

            // Attributes come from BizHero.GetBoHeroAttribute by hero_id rather than from DataHero
            // fields. txtPolitics shows Intellect. Base stats are rounded to the nearest int, e.g.
            // 123.5 becomes 124.
            BoHeroAttribute _heroAttribute = BizHero.GetBoHeroAttribute(heroData.hero_id);
            ALUGUICommon.setLabelTxt(wnd.txtStrength,   Mathf.RoundToInt(_heroAttribute.Strength)       );
            ALUGUICommon.setLabelTxt(wnd.txtPolitics,   Mathf.RoundToInt(_heroAttribute.Intellect)      );
            ALUGUICommon.setLabelTxt(wnd.txtPhysique,   Mathf.RoundToInt(_heroAttribute.Physique)       );
            ALUGUICommon.setLabelTxt(wnd.txtCharm,      Mathf.RoundToInt(_heroAttribute.Charm)          );
            ALUGUICommon.setLabelTxt(wnd.txtTroopsNum,  Mathf.RoundToInt(_heroAttribute.Troops)         );
            ALUGUICommon.setLabelTxt(wnd.txtPhysicsAtk, Mathf.RoundToInt(_heroAttribute.PhyAtk)         );
            ALUGUICommon.setLabelTxt(wnd.txtPhysicsDef, Mathf.RoundToInt(_heroAttribute.PhyDef)         );
            ALUGUICommon.setLabelTxt(wnd.txtMagicAtk,   Mathf.RoundToInt(_heroAttribute.MagAtk)         );
            ALUGUICommon.setLabelTxt(wnd.txtMagicDef,   Mathf.RoundToInt(_heroAttribute.MagDef)         );
            ALUGUICommon.setLabelTxt(wnd.txtAnger,      Mathf.RoundToInt(_heroAttribute.Anger)          );

            // Rate attributes are stored scaled by 100; dividing by 100 and formatting with 0.##
            // gives at most two decimals and no trailing zeros, e.g. 1550 shows 15.5% and 2000
            // shows 20%.
            ALUGUICommon.setLabelTxt(wnd.txtCritAtk,              StringUtil.StringBuild((_heroAttribute.CritValue / 100f).ToString("0.##"),             "%"));
            ALUGUICommon.setLabelTxt(wnd.txtCritResistAtk,        StringUtil.StringBuild((_heroAttribute.CritResistValue / 100f).ToString("0.##"),       "%"));
            ALUGUICommon.setLabelTxt(wnd.txtPercision,            StringUtil.StringBuild((_heroAttribute.PercisionValue / 100f).ToString("0.##"),        "%"));
            ALUGUICommon.setLabelTxt(wnd.txtDodgeEffect,          StringUtil.StringBuild((_heroAttribute.DodgeValue / 100f).ToString("0.##"),            "%"));
            ALUGUICommon.setLabelTxt(wnd.txtSkillDmgBounus,       StringUtil.StringBuild((_heroAttribute.SkillDmgBounus / 100f).ToString("0.##"),        "%"));
            ALUGUICommon.setLabelTxt(wnd.txtSkillDmgReduction,    StringUtil.StringBuild((_heroAttribute.SkillDmgReduction / 100f).ToString("0.##"),     "%"));
            ALUGUICommon.setLabelTxt(wnd.txtNormalAtkDmgBounus,   StringUtil.StringBuild((_heroAttribute.NormalAtkDmgBounus / 100f).ToString("0.##"),    "%"));
            ALUGUICommon.setLabelTxt(wnd.txtNormalAtkDmgReduction,StringUtil.StringBuild((_heroAttribute.NormalAtkDmgReduction / 100f).ToString("0.##"), "%"));
            ALUGUICommon.setLabelTxt(wnd.txtPhysDmgBounus,        StringUtil.StringBuild((_heroAttribute.PhysDmgBounus / 100f).ToString("0.##"),         "%"));
            ALUGUICommon.setLabelTxt(wnd.txtPhysDmgReduction,     StringUtil.StringBuild((_heroAttribute.PhysDmgReduction / 100f).ToString("0.##"),      "%"));
            ALUGUICommon.setLabelTxt(wnd.txtMagicDmgBounus,       StringUtil.StringBuild((_heroAttribute.MagicDmgBounus / 100f).ToString("0.##"),        "%"));
            ALUGUICommon.setLabelTxt(wnd.txtMagicDmgReduction,    StringUtil.StringBuild((_heroAttribute.MagicDmgReduction / 100f).ToString("0.##"),     "%"));
            ALUGUICommon.setLabelTxt(wnd.txtFinalDmgBounus,       StringUtil.StringBuild((_heroAttribute.FinalDmgBounus / 100f).ToString("0.##"),        "%"));
            ALUGUICommon.setLabelTxt(wnd.txtFinalDmgReduction,    StringUtil.StringBuild((_heroAttribute.FinalDmgReduction / 100f).ToString("0.##"),     "%"));

            // Each evaluation sprite uses the two-argument setTexture with the fixed first
            // argument 40000 and that category's evaluation value from the hero's reference data.
            if (_m_wSptAtk != null)
            {
                _m_wSptAtk.setTexture(40000, heroData.ActorRefdata.ActorEvaluateAtk);
            }
            if (_m_wSptDef != null)
            {
                _m_wSptDef.setTexture(40000, heroData.ActorRefdata.ActorEvaluateDef);
            }
            if (_m_wSptAux != null)
            {
                _m_wSptAux.setTexture(40000, heroData.ActorRefdata.ActorEvaluateAux);
            }
            if (_m_wSptStrategy != null)
            {
                _m_wSptStrategy.setTexture(40000, heroData.ActorRefdata.ActorEvaluateStrategy);
            }
            if (_m_wSptInterior != null)
            {
                _m_wSptInterior.setTexture(40000, heroData.ActorRefdata.ActorEvaluateInterior);
            }
            if (_m_wSpCharm != null)
            {
                _m_wSpCharm.setTexture(40000, heroData.ActorRefdata.ActorEvaluateCharm);
            }


        }
    }
}
