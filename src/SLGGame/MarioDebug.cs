/*
 * Debug button drawn in the top-right corner; when clicked, it loads the asset bundle manifest
 * from a fixed local folder, caching it after the first click, and then loads every bundle the
 * manifest lists from the same folder.
 */
using UnityEngine;

namespace SLGGame
{
    public class MarioDebug : MonoBehaviour
    {
        AssetBundleManifest _m_abManifest;
			
        void Awake()
        {
           
        }

        void Update()
        {
            
        }

        void OnGUI()
        {
            int demoWidth = 50;
            int demoHeight = 40;
            
            // The 50x40 button sits 5 pixels below the top edge, flush with the right side; on a
            // 1920-wide screen its x is 1870.
            Rect demoArea = new Rect(Screen.width - demoWidth , 5 , demoWidth , demoHeight);

            if (GUI.Button(demoArea, "MairoTest"))
            {
                // 加载manifest
                if (_m_abManifest == null)
                {
                    AssetBundle currAb = AssetBundle.LoadFromFile("C:/Users/player/AppData/LocalLow/com_example_studio/example_game/wcg_game/standalonewindows_manifest");

                    _m_abManifest = currAb.LoadAsset("AssetBundleManifest") as AssetBundleManifest;
                }

                var allAbs = _m_abManifest.GetAllAssetBundles();

                for (int i = 0; i < allAbs.Length; i++)
                {
                    AssetBundle.LoadFromFile("C:/Users/player/AppData/LocalLow/com_example_studio/example_game/wcg_game/" + allAbs[i]);
                }
            }
        }
    }
}
