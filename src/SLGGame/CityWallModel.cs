/*
 * A singleton for the city wall that owns a crystal item model. It subscribes to the UPDATE
 * message in its constructor and forwards each update to the crystal model's countdown. Release
 * removes that subscription.
 */
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 主城墙体建筑
    /// </summary>
    public class CityWallModel : Singleton<CityWallModel>
    {

        public CityWallModel()
        {
            crystalItemModel = new CrystalItemModel();
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, _update);
        }
        public void Release()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, _update);
        }

        //水晶数量
        public CrystalItemModel crystalItemModel;

        /// <summary>
        /// The null argument fills the crystal model's params array with a single null; _update
        /// does not read it.
        /// </summary>
        private void _update(object _objs)
        {
            if(crystalItemModel != null)
                crystalItemModel._update(null);
        }


    }
}
