/*
 * Static helpers that point a WCGGuiWndSprite at a texture, from a ready sprite index, a string
 * key, a main/sub id pair or a quality level. The string-key and hero-quality paths reuse one
 * static WCGGSpriteIndex, and iconStr records which key that index last read, so repeating the
 * same non-empty key skips readIndex. The item and shard quality helpers turn the quality into a
 * key through DmConstant arrays and then take the string-key path. SetSoliderQuality writes frame
 * ids from GeneralTable straight into the shared index and clears iconStr so the cache no longer
 * matches any key.
 */
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class RefIcon
    {
        /// <summary>
        /// Key last passed to readIndex on the shared spriteIndex; it is empty after
        /// SetSoliderQuality, so the next non-empty key is always read.
        /// </summary>
        public static string iconStr = string.Empty;
        /// <summary>
        /// Created on first use by either the string or the hero-quality path and then reused and
        /// overwritten by both, rather than allocated per call.
        /// </summary>
        public static WCGGSpriteIndex spriteIndex;

        /// <summary>
        /// Does nothing if either argument is null; the given index is used as is, and the shared
        /// spriteIndex and iconStr are left alone.
        /// </summary>
        public static void SetIcon(WCGGuiWndSprite iconSprite, WCGGSpriteIndex spriteIndex)
        {
            if (spriteIndex != null && iconSprite != null)
            {
                iconSprite.setTexture(spriteIndex);
            }
        }

        public static void SetIcon(WCGGuiWndSprite iconSprite, string icon)
        {
            if (iconSprite != null)
            {
                if (spriteIndex == null)
                {
                    spriteIndex = new WCGGSpriteIndex();
                }
                // Reads again only when the key differs from the cached one or is null or empty.
                // For example, "a" then "a" reads once and the second call reuses the index, while
                // "" then "" reads twice.
                if (string.IsNullOrEmpty(icon) || !string.Equals(iconStr, icon))
                {
                    spriteIndex.readIndex(icon, string.Empty);
                    iconStr = icon;
                }
                iconSprite.setTexture(spriteIndex);
            }
        }

        /// <summary>
        /// Passes the ids straight to the sprite without touching the shared index or iconStr.
        /// </summary>
        public static void SetIcon(WCGGuiWndSprite iconSprite, int mainId, int subId)
        {
            if (iconSprite != null)
            {
                iconSprite.setTexture(mainId, subId);
            }
        }

        public static void SetIconQuality(WCGGuiWndSprite iconSprite, int quality)
        {
            if (iconSprite != null)
            {
                // quality indexes the frame key set directly, with no range check before the
                // lookup.
                SetIcon(iconSprite, DmConstant.itemFrameKeySet[quality]);
            }
        }

        public static void SetShardIconQuality(WCGGuiWndSprite iconSprite, int quality)
        {
            if (iconSprite != null)
            {
                SetIcon(iconSprite, DmConstant.itemShardFrameKeySet[quality]);
            }
        }

        public static void SetSoliderQuality(WCGGuiWndSprite iconSprite, EnumHeroQuality quality)
        {
            if (iconSprite != null)
            {
                if (spriteIndex == null)
                {
                    spriteIndex = new WCGGSpriteIndex();
                }
                // A quality outside these five cases leaves mainId and subId as the previous call
                // set them.
                switch (quality)
                {
                    case EnumHeroQuality.green:
                        {
                            spriteIndex.mainId = GeneralTable.Instance.ItemFrameGreen.Value.MainId;
                            spriteIndex.subId = GeneralTable.Instance.ItemFrameGreen.Value.SubId;
                            break;
                        }
                    case EnumHeroQuality.blue:
                        {
                            spriteIndex.mainId = GeneralTable.Instance.ItemFrameBlue.Value.MainId;
                            spriteIndex.subId = GeneralTable.Instance.ItemFrameBlue.Value.SubId;
                            break;
                        }
                    case EnumHeroQuality.purple:
                        {
                            spriteIndex.mainId = GeneralTable.Instance.ItemFramePurple.Value.MainId;
                            spriteIndex.subId = GeneralTable.Instance.ItemFramePurple.Value.SubId;
                            break;
                        }
                    case EnumHeroQuality.orange:
                        {
                            spriteIndex.mainId = GeneralTable.Instance.ItemFrameOrange.Value.MainId;
                            spriteIndex.subId = GeneralTable.Instance.ItemFrameOrange.Value.SubId;
                            break;
                        }
                    case EnumHeroQuality.red:
                        {
                            spriteIndex.mainId = GeneralTable.Instance.ItemFrameRed.Value.MainId;
                            spriteIndex.subId = GeneralTable.Instance.ItemFrameRed.Value.SubId;
                            break;
                        }
                }
                // The index now holds frame ids rather than the data for iconStr's key. Without
                // clearing, a later SetIcon with that same key would skip readIndex and show this
                // frame.
                iconStr = string.Empty;
                SetIcon(iconSprite, spriteIndex);
            }

        }
    }
}
