/*
 * Child addition object built from link-bones info that adds no behaviour of its own, handing the
 * parent manager, info and GameObject straight to the base constructor.
 */
namespace GarvaFen
{
    using UnityEngine;

    public class ALCreatureChildAdditionLinkBoneObj : ALCreatureChildAdditionObj
    {
        protected internal ALCreatureChildAdditionLinkBoneObj(ALCreatureAdditionObjMgr _parentMgr, _AALSOBasicAdditionLinkBonesObjInfo _additionObjInfo, GameObject _obj)
            : base(_parentMgr, _additionObjInfo, _obj)
        {
        }
    }
}
