/*
 * Holds a guild creation panel with name and code entry controls and their result markers, a flag
 * preview with a design button, and language and announcement inputs. It also has an apply-mode
 * text with two mode buttons and a create button.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// UI_SLG GUIMonoSubGuildCreate,来自模板GUIView.txt ,工具自动生成 ,加入自己需要的功能逻辑
    /// 请在Win_System里面【右键】此节点的向上按钮，添加此脚本，然后填好所有的组件
    /// </summary>
    public class GUIMonoSubGuildCreate : _AALBasicUIWndMono
    {
        public GameObject btnGuildName;

        public Text txtGuildName;

        public GameObject goGuildName;

        /// <summary>
        /// Name and code each have a legal and an illegal object, and nothing here keeps only one
        /// of each pair active.
        /// </summary>
        public GameObject goNameLegal;

        public GameObject goNameIllegal;

        public GameObject btnGuildCode;

        public Text txtGuildCode;

        public GameObject goCode;

        public GameObject goCodeLegal;

        public GameObject goCodeIllegal;

        public GUIMonoSubGuildFlag monoFlag;

        public GameObject btnDesign;

        public Text txtLanguage;

        public GameObject btnLanguage;

        public GameObject btnCreate;

        /// <summary>
        /// Unity InputField holds editable text; any length or content rules are applied outside
        /// this class.
        /// </summary>
        public InputField inputAnnounce;

        public Text txtApplyMode;

        /// <summary>
        /// The two mode buttons are plain objects; txtApplyMode is not updated here.
        /// </summary>
        public GameObject btnFreeMode;

        public GameObject btnApplyMode;
    }

}
