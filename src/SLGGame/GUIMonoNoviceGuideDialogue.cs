/*
 * Holds UI references for a two-sided guide dialogue. The self side and the other side each have a
 * root object, a hero raw image object, and name and dialogue texts. Continue, skip, left and
 * right buttons, with their texts, go with them, and static properties return constant strings.
 */
namespace SLGGame
{
    using GarvaFen;
    using UnityEngine;
    using UnityEngine.UI;
    using XLua;

    public class GUIMonoNoviceGuideDialogue : _AALBasicUIWndMono
    {
        public GameObject btnContinue;
        public GameObject btnLeft;
        public GameObject btnRight;
        public GameObject btnSkip;
        public GameObject goMySelf;
        public GameObject goOther;
        public GameObject rawImgMySelfHero;
        public GameObject rawImgOtherHero;
        public Text txtLeft;
        public Text txtMySelfDialogue;
        public Text txtMySelfName;
        public Text txtOtherDialogue;
        public Text txtOtherName;
        public Text txtRight;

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
                return "Win_NoviceGuideDialogue";
            }
        }
    }
}
