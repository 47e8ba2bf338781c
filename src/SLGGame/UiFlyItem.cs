/*
 * Animates one pooled UI sprite that flies from a start point to a HUD target. StartFly resets the
 * component and picks the scale, the icon and an optional quality frame and background from the
 * item table. It also randomizes a drift direction and a start delay, then sets isStart so Update
 * begins moving the sprite. Update waits out the delay, runs a slow drift phase and then a fast
 * homing phase, snaps to the target and hands itself back to UiFlyItemMgr, which hides it and
 * caches it. Reset only drops the shown textures, while Discard and OnDestroy release the sprite
 * wrappers entirely.
 */
using UnityEngine;
using SLGGame;
using UnityEngine.UI;
using GarvaFen;
using System;
using SLGGame.RefData;

namespace SLGGame
{
    public class UiFlyItem : MonoBehaviour {

        public Image bgImg;//背景
        public Image iconImg;//道具
        public Image farmeImg;//边框

        /// <summary>
        /// Wrappers around the three Images, built once in Awake and reused for every flight of
        /// this pooled component; they become null only after Discard or OnDestroy.
        /// </summary>
        WCGGuiWndSprite icon;
        WCGGuiWndSprite bg = null;
        WCGGuiWndSprite farme = null;
        /// <summary>
        /// Flight progress, not seconds: 0 to 0.1 is the drift phase, and above 0.1 up to 0.8 is
        /// the homing phase; Reset puts it back to 0.
        /// </summary>
        float moveTime;
        float delayTime;
        Vector3 randomDirection;//方向
        float randomSpeedMax;//随机速度
        /// <summary>
        /// Set on the first homing frame so the drifted position is captured as the new start point
        /// exactly once per flight.
        /// </summary>
        bool isChange;

        Vector3 startPos;
        Vector3 targetPos;

        /// <summary>
        /// Gate for Update; only StartFly sets it and Reset clears it, so an idle pooled item does
        /// no per-frame work.
        /// </summary>
        bool isStart;

        void Awake()
        {
            icon = new WCGGuiWndSprite(iconImg);
            bg = new WCGGuiWndSprite(bgImg);
            farme = new WCGGuiWndSprite(farmeImg);
        }

        // Update is called once per frame
        void Update()
        {
            if (isStart == false)
            {
                return;
            }

            if (delayTime > 0)
            {
                delayTime -= Time.deltaTime;
            }
            else
            {
                if (moveTime > 0.1f)
                {
                    // Rebasing startPos here makes the homing lerp begin where the drift left the
                    // sprite, so there is no visible jump back to the original start point.
                    if (isChange == false)
                    {
                        isChange = true;
                        startPos = transform.position;
                    }

                    // Homing: t = (moveTime - 0.1) / 0.7 and moveTime grows at twice real time, so
                    // 0.1 to 0.8 takes about 0.35 s; e.g. moveTime 0.45 gives t = 0.5, halfway
                    // from the drift point to the target. Vector3.Lerp clamps t to 0..1.
                    transform.position = Vector3.Lerp(startPos, targetPos, (moveTime - 0.1f) / 0.7f);
                    moveTime += Time.deltaTime * 2;
                }
                else if (moveTime < 0.5f)
                {
                    // Drift (moveTime 0 to 0.1): the sprite moves at most 10% of the way toward
                    // the target, while an offset along randomDirection grows from 0 to
                    // randomSpeedMax; e.g. at 0.05 the offset is half of randomSpeedMax. moveTime
                    // grows at a quarter of real time, so this phase lasts about 0.4 s.
                    transform.position = Vector3.Lerp(startPos, targetPos, moveTime) + randomDirection * Mathf.Lerp(0f, randomSpeedMax, moveTime / 0.1f);
                    moveTime += Time.deltaTime / 4.0f;
                }
                else
                {
                    moveTime += Time.deltaTime;
                }

                // Snaps to the exact target before pooling. Reset runs before PushBackItem so the
                // returned item is already idle when the manager caches it.
                if (moveTime >= 0.8f)
                {
                    transform.position = targetPos;
                    Reset();
                    Singleton<UiFlyItemMgr>.instance.PushBackItem(this);
                }
            }
        }

        /// <summary>
        /// Prepares for reuse: stops Update, zeroes the progress and releases only the displayed
        /// textures, keeping the wrappers for the next StartFly.
        /// </summary>
        void Reset()
        {
            isStart = false;
            moveTime = 0;
            isChange = false;

            if (icon != null)
            {
                icon.discardShowTexture();
            }
            if (bg != null)
            {
                bg.discardShowTexture();
            }
            if (farme != null)
            {
                farme.discardShowTexture();
            }
        }

        /// <summary>
        /// Same release as Discard; because each wrapper is nulled after release, whichever of the
        /// two runs second does nothing.
        /// </summary>
        void OnDestroy()
        {
            if (icon != null)
            {
                icon.discard();
                icon = null;
            }

            if (bg != null)
            {
                bg.discard();
                bg = null;
            }
            if (farme != null)
            {
                farme.discard();
                farme = null;
            }
        }

        /// <summary>
        /// 获取道具缩放
        /// </summary>
        Vector3 GetItemScale(EnumItemType _itemType)
        {
            // Resource, currency and token types render at half scale; every other type, including
            // TeamExp and Feats, renders at 0.75.
            switch (_itemType)
            {
                case EnumItemType.Diamond:
                case EnumItemType.Gold:
                case EnumItemType.Wood:
                case EnumItemType.Stone:
                case EnumItemType.Iron:
                case EnumItemType.Grain:
                case EnumItemType.Diamond_S:
                case EnumItemType.Gold_S:
                case EnumItemType.Wood_S:
                case EnumItemType.Stone_S:
                case EnumItemType.Iron_S:
                case EnumItemType.Grain_S:
                case EnumItemType.Energy:
                case EnumItemType.WarToken:
                case EnumItemType.ExpStive:
                case EnumItemType.VipExp:
                case EnumItemType.HuntToken:
                    return Vector3.one * 0.5f;
                default:
                    return Vector3.one * 0.75f;
            }
        }

        /// <summary>
        /// 获取游戏里的道具
        /// 资源、体力、经验、军队经验、兵书、荣誉之类不需要显示品质框
        /// </summary>
        bool IsItem(EnumItemType _itemType)
        {
            // False means the type is shown as a bare icon; only types returning true get a
            // quality frame and background in StartFly. The list matches GetItemScale's list plus
            // TeamExp.
            switch (_itemType)
            {
                case EnumItemType.Diamond:
                case EnumItemType.Gold:
                case EnumItemType.Wood:
                case EnumItemType.Stone:
                case EnumItemType.Iron:
                case EnumItemType.Grain:
                case EnumItemType.Diamond_S:
                case EnumItemType.Gold_S:
                case EnumItemType.Wood_S:
                case EnumItemType.Stone_S:
                case EnumItemType.Iron_S:
                case EnumItemType.Grain_S:
                case EnumItemType.Energy:
                case EnumItemType.WarToken:
                case EnumItemType.ExpStive:
                case EnumItemType.VipExp:
                case EnumItemType.TeamExp:
                case EnumItemType.HuntToken:
                    return false;
                default:
                    return true;
            }
        }

        public void Discard()
        {
            if (icon != null)
            {
                icon.discard();
                icon = null;
            }

            if (bg != null)
            {
                bg.discard();
                bg = null;
            }
            if (farme != null)
            {
                farme.discard();
                farme = null;
            }
        }

        /// <summary>
        /// 播放飞行效果
        /// </summary>
        public void StartFly(int id, Vector3 _startPos, Vector3 _targetPos, bool _isRandomDelayTime)
        {
            // Reset first so values left from a previous flight of this pooled item do not carry
            // over.
            Reset();
            Item itemRef = ItemTable.ItemsByKey(id);
            transform.localScale = GetItemScale(itemRef.ItemType);
            // The icon always comes from the item's first icon entry.
            icon.setTexture(itemRef.Icon(0).Value.MainId, itemRef.Icon(0).Value.SubId);
            bool isItem = IsItem(itemRef.ItemType);
            if (isItem)
            {
                // Heroes use the hero frame and card background textures, other items use the item
                // frame and background; both are keyed by the item's quality.
                if (itemRef.ItemType == EnumItemType.Hero)
                {
                    farme.setTexture(Singleton<ItemMgr>.instance.GetHeroFrameTexture(itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetHeroFrameTexture(itemRef.Quality).SubId);
                }
                else
                {
                    farme.setTexture(Singleton<ItemMgr>.instance.GetItemFrameTexture(itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetItemFrameTexture(itemRef.Quality).SubId);
                }

                if (itemRef.ItemType == EnumItemType.Hero)
                {
                    bg.setTexture(Singleton<ItemMgr>.instance.GetCardBgTexture(itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetCardBgTexture(itemRef.Quality).SubId);
                }
                else
                {
                    bg.setTexture(Singleton<ItemMgr>.instance.GetItemBgTexture(itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetItemBgTexture(itemRef.Quality).SubId);
                }
                ALUGUICommon.setGameObjEnable(bgImg, true);
                ALUGUICommon.setGameObjEnable(farmeImg, true);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(bgImg, false);
                ALUGUICommon.setGameObjEnable(farmeImg, false);
            }

            // x lies in -1..1 and y in 0..1 with z fixed at 0, so the drift points sideways or
            // upward in the screen plane, never downward.
            randomDirection = new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(0f, 1f), 0f).normalized;
            randomSpeedMax = UnityEngine.Random.Range(0f, 2f);

            // Non-items are always staggered by up to 0.2 s, even when the caller asks for no
            // random delay; only framed items can start at once, which is what the batch task gets
            // by passing false.
            if (_isRandomDelayTime || !isItem)
            {
                delayTime = UnityEngine.Random.Range(0f, 0.2f);
            }
            else
            {
                delayTime = 0f;
            }

            startPos = _startPos;
            targetPos = _targetPos;
            isStart = true;
        }
    }
}
