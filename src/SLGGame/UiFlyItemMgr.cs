/*
 * Spawns flying reward sprites and routes each one to the matching HUD element of the main window.
 * The constructor builds a UiFlyItemCache under the main camera's fly-item root, so the singleton
 * needs that camera to exist before its first use. The batch methods merge duplicate item ids and
 * hand the lists to an ItemsFlyTask, which emits one id every tenth of a second through
 * CreatFlyItem. CreatFlyItem turns an amount into a sprite count, pops that many sprites from the
 * cache and starts each one. Finished sprites come back through PushBackItem, which hides them and
 * returns them to the cache.
 */
using UnityEngine;
using System.Collections.Generic;
using SLGGame;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    public class UiFlyItemMgr : Singleton<UiFlyItemMgr>
    {
        UiFlyItemCache itemCache = null;
        /// <summary>
        /// Scratch map from item id to summed amount, shared by both batch methods and cleared at
        /// the start of each call.
        /// </summary>
        Dictionary<int, int> itemDict = null;
        public UiFlyItemMgr()
        {
            itemDict = new Dictionary<int, int>();
            itemCache = new UiFlyItemCache(Singleton<WCGGame>.instance.mainCamera.flyItemRoot.transform);
        }

        public void Discard()
        {
            itemCache.Discard();
        }

        /// <summary>
        /// 批量创建飞行道具（从不同的地方）
        /// </summary>
        public void CreatFlyItems(List<int> _itemIds, List<int> _itemNumList, List<Vector3> _startPosList)
        {
            // Merges duplicate ids before sending, e.g. ids [101, 5, 101] with amounts [2, 3, 4]
            // become ids [101, 5] and amounts [6, 3]. The caller's id and amount lists are
            // rewritten in place; the position list is passed on unchanged.
            itemDict.Clear();
            for (int i = 0; i < _itemIds.Count; i++)
            {
                if (itemDict.ContainsKey(_itemIds[i]))
                {
                    itemDict[_itemIds[i]] += _itemNumList[i];
                }
                else
                {
                    itemDict.Add(_itemIds[i], _itemNumList[i]);
                }
            }
            _itemIds.Clear();
            // A Dictionary enumerates Keys and Values in the same order, so after these two
            // refills each id stays paired with its summed amount.
            _itemIds.AddRange(itemDict.Keys);
            _itemNumList.Clear();
            _itemNumList.AddRange(itemDict.Values);
            // The task keeps references to these same list objects and reads them over later
            // frames, so the caller must not change them until every id has been emitted.
            ALMonoTaskMgr.instance.addMonoTask(new ItemsFlyTask(_itemIds, _itemNumList, _startPosList));
        }
        /// <summary>
        /// 批量创建飞行道具（从同一个地方）
        /// </summary>
        public void CreatFlyItems(List<int> _itemIds, List<int> _itemNumList, Vector3 _startPos)
        {
            // Unlike the per-position overload, this overload plays a one-shot sound once for the
            // whole batch.
            Singleton<PlayAudioMgr>.instance.playOneShotClip(20125, null, Vector3.zero);
            itemDict.Clear();
            for (int i = 0; i < _itemIds.Count; i++)
            {
                if (itemDict.ContainsKey(_itemIds[i]))
                {
                    itemDict[_itemIds[i]] += _itemNumList[i];
                }
                else
                {
                    itemDict.Add(_itemIds[i], _itemNumList[i]);
                }
            }
            _itemIds.Clear();
            _itemIds.AddRange(itemDict.Keys);
            _itemNumList.Clear();
            _itemNumList.AddRange(itemDict.Values);
            ALMonoTaskMgr.instance.addMonoTask(new ItemsFlyTask(_itemIds, _itemNumList, _startPos));
        }

        /// <summary>
        /// 创建飞行道具
        /// </summary>
        public void CreatFlyItem(int _itemId, int _itemNum, Vector3 _startPos, bool _isRandomDelayTime = true)
        {
            Item itemRef = ItemTable.ItemsByKey(_itemId);
            // The amount passed in is replaced by the number of sprites to show, so even a large
            // reward spawns at most five sprites.
            GetFlyItemCount(itemRef.ItemType, ref _itemNum);
            for (int i = 0; i < _itemNum; i++)
            {
                UiFlyItem tempItem = itemCache.PopItem();
                // An empty cache yields null; that sprite is skipped and the rest of the reward
                // still spawns.
                if (tempItem != null)
                {
                    ALUGUICommon.setGameObjEnable(tempItem.gameObject, true);
                    // The target is read from the live HUD transform at spawn time, so sprites
                    // home to wherever the counter is drawn at that moment.
                    tempItem.StartFly(_itemId, _startPos, GetItemTarUiPos(itemRef.ItemType), _isRandomDelayTime);
                }
            }
        }

        /// <summary>
        /// Each resource type flies to its own resource counter; currencies, tokens, experience and
        /// Feats fly to the player head; every other type flies to the backpack. If the chosen
        /// transform is null, the target falls back to Vector3.zero.
        /// </summary>
        Vector3 GetItemTarUiPos(EnumItemType _itemType)
        {
            Transform target = null;
            switch (_itemType)
            {
                case EnumItemType.Gold:
                case EnumItemType.Gold_S:
                    target = (SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance as GUIWndMain).getGoldTransform();
                    break;
                case EnumItemType.Wood:
                case EnumItemType.Wood_S:
                    target = (SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance as GUIWndMain).getWoodTransform();
                    break;
                case EnumItemType.Stone:
                case EnumItemType.Stone_S:
                    target = (SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance as GUIWndMain).getStoneTransform();
                    break;
                case EnumItemType.Iron:
                case EnumItemType.Iron_S:
                    target = (SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance as GUIWndMain).getIronTransform();
                    break;
                case EnumItemType.Grain:
                case EnumItemType.Grain_S:
                    target = (SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance as GUIWndMain).getGrainTransform();
                    break;
                case EnumItemType.Diamond:
                case EnumItemType.Diamond_S:
                case EnumItemType.Energy:
                case EnumItemType.WarToken:
                case EnumItemType.ExpStive:
                case EnumItemType.VipExp:
                case EnumItemType.TeamExp:
                case EnumItemType.Feats:
                case EnumItemType.HuntToken:
                    target = (SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance as GUIWndMain).getPlayerHeadTransform();
                    break;
                default:
                    target = (SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance as GUIWndMain).getBackPackTransform();
                    break;
            }

            if (target == null)
            {
                return Vector3.zero;
            }
            else
            {
                return target.position;
            }
        }

        /// <summary>
        /// Called by UiFlyItem after its own Reset; hiding the sprite before caching keeps pooled
        /// sprites invisible until CreatFlyItem enables them again.
        /// </summary>
        public void PushBackItem(UiFlyItem _item)
        {
            ALUGUICommon.setGameObjEnable(_item.gameObject, false);
            itemCache.PushBackItem(_item);
        }

        /// <summary>
        /// Divides with integer division and then clamps, so the divisor sets how much value one
        /// sprite stands for and the bounds fix the sprite count. For example, Gold 3500 gives 3,
        /// Gold 500 gives 0, which is clamped up to 2, Gold 9000 gives 9, which is clamped down to
        /// 5, and Diamond 50 gives 1. Types not listed always show a single sprite.
        /// </summary>
        public void GetFlyItemCount(EnumItemType _itemType, ref int _itemNum)
        {
            switch (_itemType)
            {
                case EnumItemType.Gold://金币
                case EnumItemType.Gold_S:
                    _itemNum = Mathf.Clamp(_itemNum / 1000, 2, 5);
                    break;
                case EnumItemType.Wood://资源
                case EnumItemType.Stone:
                case EnumItemType.Grain:
                case EnumItemType.Wood_S:
                case EnumItemType.Stone_S:
                case EnumItemType.Grain_S:
                    _itemNum = Mathf.Clamp(_itemNum / 1500, 2, 5);
                    break;
                case EnumItemType.Iron://资源铁
                case EnumItemType.Iron_S:
                    _itemNum = Mathf.Clamp(_itemNum / 1500, 2, 5);
                    break;
                case EnumItemType.Diamond://钻石
                case EnumItemType.Diamond_S:
                    _itemNum = Mathf.Clamp(_itemNum / 100, 1, 5);
                    break;
                case EnumItemType.ExpStive://玩家经验
                    _itemNum = Mathf.Clamp(_itemNum / 100, 1, 5);
                    break;
                case EnumItemType.Energy://体力，城战令，猎殒令
                case EnumItemType.WarToken:
                case EnumItemType.HuntToken:
                    _itemNum = Mathf.Clamp(_itemNum / 10, 1, 5);
                    break;
                case EnumItemType.VipExp://VIP经验
                    _itemNum = Mathf.Clamp(_itemNum / 500, 2, 5);
                    break;
                default:
                    _itemNum = 1;
                    break;

            }
        }

        /// <summary>
        /// 批量创建飞行道具的协程
        /// </summary>
        protected class ItemsFlyTask : _IALBaseMonoTask
        {
            /// <summary>
            /// These are the same list objects the manager rewrote. startPosList stays null when
            /// the shared-position constructor is used, and then every id starts from startPos.
            /// </summary>
            List<int> itemIds;
            List<int> itemNumList;
            List<Vector3> startPosList;
            Vector3 startPos;
            /// <summary>
            /// Seconds accumulated since the last emission; index is the next id to emit.
            /// </summary>
            float time;
            int index = 0;

            public ItemsFlyTask(List<int> _itemIds, List<int> _itemNumList, List<Vector3> _startPosList)
            {
                itemIds = _itemIds;
                itemNumList = _itemNumList;
                startPosList = _startPosList;
            }

            public ItemsFlyTask(List<int> _itemIds, List<int> _itemNumList, Vector3 _startPos)
            {
                itemIds = _itemIds;
                itemNumList = _itemNumList;
                startPos = _startPos;
            }

            public void deal()
            {
                time += Time.deltaTime;//协程执行一次要完成，不能使用协程的等待功能
                // Emits at most one id per 0.1 s, so a batch of n ids takes about n × 0.1 s, and
                // the first id appears only after the first 0.1 s has passed.
                if (time > 0.1f)
                {
                    time = 0;
                    if (startPosList != null)
                    {
                        // false turns off the random start delay, but UiFlyItem still staggers
                        // types that have no frame.
                        Singleton<UiFlyItemMgr>.instance.CreatFlyItem(itemIds[index], itemNumList[index], startPosList[index], false);
                        index++;
                    }
                    else
                    {
                        Singleton<UiFlyItemMgr>.instance.CreatFlyItem(itemIds[index], itemNumList[index], startPos, false);
                        index++;
                    }
                }
                // The task re-queues itself for the next frame until index reaches the number of
                // ids.
                if (index < itemIds.Count)
                {
                    ALMonoTaskMgr.instance.addNextFrameTask(this);
                }
            }
        }
    }
}
