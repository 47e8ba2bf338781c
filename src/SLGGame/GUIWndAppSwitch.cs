/*
 * Shows a list of account platforms the player can switch to, with one cloned entry window per
 * platform. The platform list is fixed in _onWndInitDone from the global region setting. Every
 * show runs RefreshPlatList, which clones entries from the prefab's template on demand, opens each
 * one with its platform and hides any surplus. Hide, reset and discard are passed on to every
 * cloned entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;
using DG.Tweening;
namespace SLGGame
{
    /// <summary>
    /// 账户切换界面
    /// </summary>
    public class GUIWndAppSwitch : SLGBasicUIWnd<GUIWndAppSwitch, GUIMonoAppSwitch>
    {

        /// <summary>
        /// Pool of cloned entry windows, only ever added to; index i shows showAppList[i].
        /// </summary>
        private List<GUIWndSubAppSwitch> subAppList;  //显示账户列表
        private List<BRIDAVEXAppLoginPlatformType> showAppList;  //实际显示账户列表

        /// <summary>
        /// 构造函数
        /// </summary>
        public GUIWndAppSwitch() : base(EALUIWndLayer.ADDITION)
        {
        }

        /// <summary>
        /// 资源地址
        /// </summary>
        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoAppSwitch.assetPath;
            }
        }

        /// <summary>
        /// 资源对象
        /// </summary>
        protected override string _monoObjName
        {
            get
            {
                return GUIMonoAppSwitch.objName;
            }
        }

        /// <summary>
        /// 资源管家
        /// </summary>
        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        /// <summary>
        /// 窗口初始化
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null == this.wnd)
            {
                return;
            }
            //根据配置判定显示账户
            subAppList = new List<GUIWndSubAppSwitch>();
            // CN builds show QQ and VK, and every other region shows Facebook and VK; both lists
            // have two entries.
            if (ALSOGlobalSetting.Instance.platType == BRIDAVEXPlatType.CN)
            {
                showAppList = new List<BRIDAVEXAppLoginPlatformType> {
                    BRIDAVEXAppLoginPlatformType.QQ,
                    BRIDAVEXAppLoginPlatformType.VK
                };
            }
            else
            {

                showAppList = new List<BRIDAVEXAppLoginPlatformType> {
                    BRIDAVEXAppLoginPlatformType.FACEBOOK,
                    BRIDAVEXAppLoginPlatformType.VK
                };
            }
            ALUGUICommon.combineBtnClick(this.wnd.btnClose, this.OnClickClose);
        }

        /// <summary>
        /// 显示回调
        /// </summary>
        protected override void _onShowWnd()
        {
            RefreshPlatList();
        }

        /// <summary>
        /// 隐藏窗口
        /// </summary>
        protected override void _onHideWnd()
        {
            // Entries are hidden along with the parent and are reopened by RefreshPlatList on the
            // next show.
            if (null != subAppList)
            {
                for (int i = 0; i < subAppList.Count; i++)
                {
                    subAppList[i].hideWnd();
                }
            }
        }

        /// <summary>
        /// 重置窗口
        /// </summary>
        protected override void _onReset()
        {
            // Reset is passed to each cloned entry; the pool itself is kept.
            if (null != subAppList)
            {
                for (int i = 0; i < subAppList.Count; i++)
                {
                    subAppList[i].resetWnd();
                }
            }
        }

        /// <summary>
        /// 销毁回调
        /// </summary>
        protected override void _onDiscard()
        {
            // Discarding each entry and then dropping both lists makes later refreshes return
            // early.
            if (null != subAppList)
            {
                for (int i = 0; i < subAppList.Count; i++)
                {
                    subAppList[i].discard();
                }
                subAppList = null;
            }
            if (null != showAppList)
            {
                showAppList = null;
            }
        }

        /// <summary>
        /// 点击返回按钮
        /// </summary>
        /// <param name="_go">返回按钮</param>
        private void OnClickClose(GameObject _go)
        {
            this.hideWnd();
        }

        /// <summary>
        /// 添加账户界面
        /// </summary>
        /// <returns></returns>
		private GUIWndSubAppSwitch addItemWnd()
        {
            // The template entry in the prefab is the clone source. Each clone gets its own
            // sub-window wrapper and is moved under goParent at local origin.
            GUIMonoSubAppSwitch objIns = GameObject.Instantiate<GUIMonoSubAppSwitch>(wnd.subAppSwitch);
            //克隆原物体，保留scale值，防止调用SetParent后scale被改变
            Vector3 scale = objIns.transform.localScale;
            GUIWndSubAppSwitch switchIns = new GUIWndSubAppSwitch(objIns);
            switchIns.wnd.transform.SetParent(wnd.goParent.transform);
            switchIns.wnd.transform.localPosition = Vector3.zero;
            switchIns.wnd.transform.localScale = scale;
            return switchIns;
        }

        /// <summary>
        /// 刷新账户列表
        /// </summary>
        private void RefreshPlatList()
        {
            // After _onDiscard nulls both lists, a refresh does nothing.
            if (null == subAppList || null == showAppList)
            {
                return;
            }

            // The template stays disabled so only the clones appear in the list.
            ALUGUICommon.setGameObjDisable(this.wnd.subAppSwitch.gameObject);
            GUIWndSubAppSwitch tempIns = null;
            for (int i = 0; i < showAppList.Count; i++)
            {
                if (subAppList.Count <= i)   //初始化部分显示账户
                {
                    // Entries are created only while the pool is shorter than the list. On the
                    // first show, with two platforms and an empty pool, two clones are made; later
                    // shows reuse them.
                    tempIns = addItemWnd();
                    if (tempIns == null)
                    {
                        continue;
                    }
                    subAppList.Add(tempIns);
                }
                tempIns = subAppList[i];
                tempIns.OpenWnd(this.showAppList[i]);
            }
            for (int i = showAppList.Count; i < subAppList.Count; i++)   //将多余的账户关闭
            {
                subAppList[i].hideWnd();
            }
        }
    }
}
