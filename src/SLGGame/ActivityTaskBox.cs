/*
 * Mirrors one activity task reward box sent by the server: SetData copies the box id and stage,
 * then looks up the box's reward doc by that id.
 */
using UnityEngine;
using LitJson;
using System.Security;
using GC2GS;
using SLGGame.RefData;

namespace SLGGame
{
    public class ActivityTaskBox
    {
        public int refId;
        public TaskStatusType state;

        //---------其他参数-------------
        public TaskActivityBoxRewardDoc refData;
        //---------------------------
        public ActivityTaskBox()
        {

        }

        /// <summary>
        /// 从Protobuf读取数据
        /// </summary>
        /// <param name="_data"></param>
        public void SetData(GC2GS_ActivityTaskBoxInfo _data)
        {
            refId = _data.getBoxId();
            state = (TaskStatusType)_data.getBoxStage();

            // Must run after refId is set, because the lookup key is the id just read.
            refData = TaskActivityBoxRewardDocTable.TaskActivityBoxRewardDocsByKey(refId);
        }
    }
}
