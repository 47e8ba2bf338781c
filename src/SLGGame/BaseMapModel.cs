/*
 * Models one unlockable section of the main city map: its reference data, terrain, building and
 * patrol grids, and unlock state, plus conversion between grid cells and world positions.
 * CheackUnlockState finds the section object and its cloud under the main city root, then shows or
 * hides them by state. DoUnlock and DoUnlockCloud play the unlock effects by registering per-frame
 * handlers on the UPDATE message. The handlers tint or fade a renderer's shared material and
 * unregister themselves when their timers run out. The unlock state must be set before these
 * calls, since each checks it first.
 */
using UnityEngine;

namespace SLGGame
{
    public class BaseMapModel
    {        
        private CityMapUnlockState unLockState;
        private RefData.CityMap refdata;
        private Vector3 originPos;                      //格子最顶点的坐标
        private int[,] mapTerrains;                     //地图图块模板信息
        private long[,] buildingTerrains;               //建筑信息
        private int[,] patrolTerrains;  
        public int row;                                 //地块行列
        public int column;
        public float tileWidth;                         //地块宽高
        public float tileHeight;
        /// <summary>
        /// With cosA 0 and sinA 1 as initialised here, MapPointToWorldPoint leaves y at originPos.y
        /// and adds the whole row offset to z.
        /// </summary>
        private float cosA;                             //旋转的余弦值
        private float sinA =1f;                        //旋转的正弦值
        private GameObject unlockGo;
        private GameObject unlockCloudGo;               //解锁雾
        private Renderer _m_renderer;                   //需渐变显示icon的renderer
        /// <summary>
        /// _m_fTime counts the total seconds of the flash; StartColorGradient resets it to 0 and
        /// _updateColor stops the flash once it passes 2.
        /// </summary>
        private float _m_fTime = 2f;                    //隐藏物体计时器
        private float _m_fCirculationTime = 0.5f;       //颜色渐变循环周期
        private float _m_fTimeByColor;                  //颜色渐变计时器
        private Color _m_cMaterialColor = new Color(0.5f, 0.5f, 0.5f, 1f);  //颜色数值设置
        private bool _m_bColorChangeTag = true;         
        private Renderer _m_rendererCloud;              //渐隐的云
        private Color _m_cMaterialCloudColor = Color.white;                 //云颜色数值
        private float _m_fTimeByCloudColor;             //云颜色渐变计时器

        public BaseMapModel(RefData.CityMap _refdata)
        {
            this.refdata = _refdata;
            unLockState = CityMapUnlockState.None;
        }

        public GameObject UnlockGo { get { return unlockGo; } }
        public GameObject UnlockCloudGo { get { return unlockCloudGo; } }
        /// <summary>
        /// The scene lookup runs only while unlockGo is still null and the main city root exists,
        /// so once the section object is found, a missing cloud is not looked up again.
        /// </summary>
        public void CheackUnlockState()
        {
            if (_ATWCGBasicUIScene<WCGGUISceneMain>.instance.MainCityRoot != null && unlockGo == null)
            {
                Transform tempTransform = _ATWCGBasicUIScene<WCGGUISceneMain>.instance.MainCityRoot.transform.Find("MainCityBG/" + this.refdata.Go);
                if (tempTransform != null)
                {
                    unlockGo = tempTransform.gameObject;
                }

                string cloudStr = string.Empty;

                // Only Id 2, 3 and 4 have a cloud name; any other Id leaves cloudStr empty.
                switch (refdata.Id)
                {
                    case 2:
                        cloudStr = "Cloud_First";
                        break;

                    case 3:
                        cloudStr = "Cloud_Second";
                        break;

                    case 4:
                        cloudStr = "Cloud_Three";
                        break;
                }

                tempTransform = _ATWCGBasicUIScene<WCGGUISceneMain>.instance.MainCityRoot.transform.Find(cloudStr);
                if (tempTransform != null)
                {
                    unlockCloudGo = tempTransform.gameObject;
                }
            }

            // Visibility changes only when both objects were found. Fog and None show the section
            // and its cloud, Boss shows the section without its cloud, and Unlock hides both.
            if (unlockGo != null && unlockCloudGo != null)
            {
                switch (unLockState)
                {
                    case CityMapUnlockState.Fog:                        
                        unlockGo.SetActive(true);
                        unlockCloudGo.SetActive(true);
                        break;
                    case CityMapUnlockState.Boss:
                        unlockGo.SetActive(true);
                        unlockCloudGo.SetActive(false);
                        break;
                    case CityMapUnlockState.Unlock:
                        unlockGo.SetActive(false);
                        unlockCloudGo.SetActive(false);
                        break;
                    default:
                        unlockGo.SetActive(true);
                        unlockCloudGo.SetActive(true);
                        break;
                }
            }
        }

        public CityMapUnlockState UnLockState { get { return unLockState; } set { unLockState = value; } }
        public RefData.CityMap RefData { get { return refdata; } }

        public int[,] MapTerrains { get { return mapTerrains; } set { mapTerrains = value; } }
        public long[,] BuildingTerrains { get { return buildingTerrains; } set { buildingTerrains = value; } }
        public int[,] PatrolTerrains { get { return patrolTerrains; } set { patrolTerrains = value; } }

        public Vector3 OriginPos { get { return originPos; } set { originPos = value; } }

        //传入地图坐标返回世界坐标
        public Vector3 MapPointToWorldPoint(DLMapPos pos)
        {
            float offsetZ = originPos.z;
            float offsetY = originPos.y;
            
            // Isometric layout: z minus x sets screen x and z plus x sets the row offset, each
            // scaled by half a tile. Example with tileWidth 2, tileHeight 1, x 1, z 3: tmpX is 2
            // and tmpY is 2, so with the initial cosA and sinA the result is originPos plus (2, 0,
            // 2).
            float tmpX = ((pos.z - pos.x) * (tileWidth * 0.5f));//还未旋转前的坐标
            float tmpY = ((pos.z + pos.x) * (tileHeight * 0.5f));
            
            float xx = tmpX + originPos.x;//旋转后的坐标
            float yy = ((tmpY * cosA) + offsetY);
            float zz = ((tmpY * sinA) + offsetZ);
           
            Vector3 tmpResult = new Vector3(xx, yy, zz);
            return tmpResult;
        }

        //传入世界坐标返回地图坐标
        public DLMapPos WorldPointToMapPoint(Vector3 position)
        {
            float tmpPositionX = position.x - originPos.x;
            float tmpPositionZ = position.z - originPos.z;

            //将由旋转得到的坐标还原到刚建立地图时的坐标
            int _zNewNYPos = (int)((tmpPositionZ / tileHeight) - (tmpPositionX / tileWidth) + 0.5f);
            // Dividing by the full tile size undoes the half-tile scaling. Continuing the example,
            // offsets (2, 2) give 2-1+0.5 and 2+1+0.5, truncated to 1 and 3. The int cast
            // truncates toward zero, so the +0.5 rounds to the nearest cell only for non-negative
            // values, and position.y is ignored.
            int _zNewXPos = (int)((tmpPositionZ / tileHeight) + (tmpPositionX / tileWidth) + 0.5f);

            DLMapPos _resultMapPos = new DLMapPos(_zNewNYPos, _zNewXPos);

            return _resultMapPos;
        }

        /// <summary>
        /// Acts only in the Unlock state with a found section object. With _isShow the section
        /// flashes and then hides; otherwise it and its cloud hide at once.
        /// </summary>
        public void DoUnlock(bool _isShow = false)
        {
            if (unLockState != CityMapUnlockState.Unlock || unlockGo == null)
                return;

            if (_isShow)
            {
                StartColorGradient();
            }
            else
            {
                unlockGo.SetActive(false);
                if (unlockCloudGo != null)
                    unlockCloudGo.SetActive(false);
            }
        }

        private void StartColorGradient()
        {
            // With no renderer in the children there is nothing to tint, so the section hides
            // immediately.
            _m_renderer = unlockGo.GetComponentInChildren<Renderer>();
            if (_m_renderer == null)
            {
                unlockGo.SetActive(false);
                return;
            }

            _m_fTimeByColor = 0;
            _m_bColorChangeTag = true;
            _m_fTime = 0;
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, _updateColor);
        }

        private void StopColorGradient()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, _updateColor);
            _m_fTimeByColor = 0;
            _m_bColorChangeTag = true;
            // The tint is written to the shared material, so it is reset to white before hiding to
            // leave other users of that material untinted.
            SetMaterialColor(Color.white);
            unlockGo.SetActive(false);
        }

        private void _updateColor(object _objs)
        {
            _m_fTimeByColor += Time.deltaTime;
            _m_fTime += Time.deltaTime;
            // Each 0.5 second half cycle restarts the lerp with its direction reversed, first
            // white to grey, then grey to white. At 0.25 s into the first half the colour is grey
            // 0.75, and over the 2 seconds the flash runs about two full cycles.
            if (_m_fTimeByColor > _m_fCirculationTime)
            {
                _m_fTimeByColor = 0;
                _m_bColorChangeTag = !_m_bColorChangeTag;
            }

            if (!_m_bColorChangeTag)
                SetMaterialColor(UnityEngine.Color.Lerp(_m_cMaterialColor, UnityEngine.Color.white, _m_fTimeByColor / _m_fCirculationTime));
            else
                SetMaterialColor(UnityEngine.Color.Lerp(UnityEngine.Color.white, _m_cMaterialColor, _m_fTimeByColor / _m_fCirculationTime));

            if (_m_fTime > 2)
            {
                StopColorGradient();
            }
        }

        private void SetMaterialColor(Color _color)
        {
            if (_m_renderer == null)
                return;
            _m_renderer.sharedMaterial.SetColor("_Color", _color);
        }

        /// <summary>
        /// Queued by DoUnlockCloud to switch the background audio snapshot back to Main from
        /// melodyUI.
        /// </summary>
        private class SoundChgTask : GarvaFen._IALBaseMonoTask
        {
            public void deal()
            {
                PlayAudioMgr.instance.SetBackgroundAudioSnapShpts("Main");
            }
        }

        public void DoUnlockCloud()
        {
            // Acts only in the Boss state with a found cloud object; the audio plays even if the
            // cloud then has no renderer and is simply hidden.
            if (unLockState != CityMapUnlockState.Boss || unlockCloudGo == null)
                return;

            PlayAudioMgr.instance.SetBackgroundAudioSnapShpts("melodyUI");
            PlayAudioMgr.instance.playOneShotClip(20093);

            GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new BaseMapModel.SoundChgTask(), 3);

            _m_rendererCloud = unlockCloudGo.GetComponentInChildren<Renderer>();
            if (_m_rendererCloud == null)
            {
                unlockCloudGo.SetActive(false);
                return;
            }

            _m_fTimeByCloudColor = 0;
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, _updateCloudColor);
        }

        private void _updateCloudColor(object _objs)
        {
            _m_fTimeByCloudColor += Time.deltaTime;
            // Alpha falls linearly from 1 to 0 over 3 seconds, for example 0.5 at 1.5 s; after
            // that the cloud hides and the handler unregisters itself.
            if (_m_fTimeByCloudColor > 3)
            {
                unlockCloudGo.SetActive(false);
                SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, _updateCloudColor);
                return;
            }
            _m_cMaterialCloudColor.a = Mathf.Lerp(1f, 0f, _m_fTimeByCloudColor / 3);
            SetMaterialCloudColor(_m_cMaterialCloudColor);
        }

        private void SetMaterialCloudColor(Color _color)
        {
            if (_m_rendererCloud == null)
                return;

            _m_rendererCloud.sharedMaterial.SetColor("_Color", _color);
        }
    }
}
