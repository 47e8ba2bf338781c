/*
 * Fills a UI list with one button per row of RefData.GrandMapObjectTable, plus a leading "none"
 * button. Clicking a button sends SELECT_REFMAPOBJECT with 0 for "none" or with the object's Id.
 * Update polls each frame until the language job reports Done and the table has rows, then builds
 * the list once. The P key toggles the list root's visibility.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace SLGGame
{
    public class MapObjectList : MonoBehaviour
    {
        public GameObject go;
        public Transform root;

        /// <summary>
        /// Guards AddItems so buttons are created only once, even though the readiness check runs
        /// every frame.
        /// </summary>
        private bool init;
        private GameLanguageInitJob languageJob;

        void Awake()
        {
        }
        void Start()
        {
            languageJob = new GameLanguageInitJob();
            languageJob.Init();
        }
        void Update()
        {
            if (!init && languageJob.Done && RefData.GrandMapObjectTable.Count > 0)
            {
                AddItems();
                init = true;
            }
            if(Input.GetKeyDown(KeyCode.P))
            {
                root.gameObject.SetActive(!root.gameObject.activeSelf);
            }
        }
        private void AddItems()
        {
            // The template go is cloned under root and activated, so the template itself can stay
            // inactive.
            GameObject go2 = Object.Instantiate(go, root);
            go2.SetActive(true);
            Button btn = go2.transform.GetComponent<Button>();
            Text txt = go2.transform.GetComponentInChildren<Text>();
            txt.text = SLGLanguageSqlite.instance.getLanguage("none");
            btn.onClick.AddListener(delegate () { OnClick(0); });
            for (int i = 0; i < RefData.GrandMapObjectTable.Count; i++)
            {
                go2 = Instantiate(go, root);
                go2.SetActive(true);
                btn = go2.transform.GetComponent<Button>();
                txt = go2.transform.GetComponentInChildren<Text>();
                txt.text = SLGLanguageSqlite.instance.GetLanguage(RefData.GrandMapObjectTable.GrandMapObjects(i).Name);
                // Copied into a local declared inside the loop, so each listener captures its own
                // Id rather than a shared variable.
                int index = RefData.GrandMapObjectTable.GrandMapObjects(i).Id;
                btn.onClick.AddListener(delegate () { OnClick(index); });
            }
        }

        public void OnClick(int _value)
        {
            SlgMsgSend.SendMsg(SlgMsgType.SELECT_REFMAPOBJECT, _value);
        }

    }

}
