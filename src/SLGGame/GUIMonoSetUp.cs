/*
 * Holds the references for the settings window. Account, base, push, language, bug and other
 * section buttons each pair with a go panel of the same suffix, and five of those sections have
 * their own back button. The base section has on/off toggle pairs plus music and audio sliders
 * with step buttons. Push, language and bug sections hold a push item template, a language grid
 * with toggles, and title and content inputs with a submit button. The static properties return
 * its fixed asset path and object name.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;

    public class GUIMonoSetUp : _AALBasicUIWndMono
    {
        public GameObject btnClose;
        public GameObject btnAccount;
        public GameObject btnBase;
        public GameObject btnPush;
        public GameObject btnLanguage;
        public GameObject btnBug;
        public GameObject btnOther;
        public GameObject btnFacebook;
        /// <summary>
        /// Back buttons exist for base, push, language, bug and other only; account has no back
        /// button here.
        /// </summary>
        public GameObject btnBaseBack;
        public GameObject btnPushBack;
        public GameObject btnLanguageBack;
        public GameObject btnBugBack;
        public GameObject btnOtherBack;
        public GameObject btnUpgradeInstantly;
        /// <summary>
        /// Section panels, matched by suffix to the btn fields above.
        /// </summary>
        public GameObject goAccount;
        public GameObject goBase;
        public GameObject goPush;
        public GameObject goLanguage;
        public GameObject goBug;
        public GameObject goOther;
        public GameObject goAccountRedIcon;
        /// <summary>
        /// Five On/Off toggle pairs: music, audio, battle effect, advance select and march
        /// animation.
        /// </summary>
        public Toggle tgMusicOn;
        public Toggle tgMusicOff;
        public Toggle tgAudioOn;
        public Toggle tgAudioOff;
        public Toggle tgBattleEffectOn;
        public Toggle tgBattleEffectOff;
        public Toggle tgAdvanceSelectOn;
        public Toggle tgAdvanceSelectOff;
        public Toggle tgMarchAnimOn;
        public Toggle tgMarchAnimOff;
        /// <summary>
        /// Each slider has up and down buttons beside it; this class only holds the references and
        /// does no stepping.
        /// </summary>
        public Slider sldMusic;
        public GameObject btnMusicUp;
        public GameObject btnMusicDown;
        public Slider sldAudio;
        public GameObject btnAudioUp;
        public GameObject btnAudioDown;
        /// <summary>
        /// A single push setting row reference; the four go objects that follow are separate push
        /// groups.
        /// </summary>
        public GUIMonoSetUpPushItem monoPushItem;
        public GameObject goDevelop;
        public GameObject goWarfare;
        public GameObject goMailRemind;
        public GameObject goSystemMessage;
        /// <summary>
        /// Language grid, kept under the name girdLanguage as it stands.
        /// </summary>
        public GUIMonoGuildLanguageSelectionGrid girdLanguage;
        public Toggle tgChinese;
        public Toggle tgEnglish;
        public Toggle tgRussia;
        public Toggle tgTurkey;
        /// <summary>
        /// Title and content inputs for the bug section, sent with btnSubmit.
        /// </summary>
        public InputField inputTitle;
        public InputField inputContent;
        public GameObject btnSubmit;

        public static string assetPath
        {
            get
            {
                return "ui/ui_game";
            }
        }

        public static string objName
        {
            get
            {
                return "Win_SetUp";
            }
        }
    }
}
