/*
 * A bag item contract that exposes display strings, icons, a purchasable count, a shown price and
 * a buy confirmation.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using SLGGame;


namespace SLGGame {
    /// <summary>
    /// Bag接口
    /// </summary>
    public interface _IGoodsInfo {
        string getName();
        string getDesc();
        WCGGTextureIndex getTexIcon();
        WCGGSpriteIndex getSpriteIcon();
        WCGGSpriteIndex getQualityIcon();
        string getShowNum();
        bool isHero();
        int getCanbuyNum();
        string getShowPrice();
        /// <summary>
        /// Takes an Action callback, and when or whether it runs is left to implementers.
        /// </summary>
        void confirmBuy(System.Action _action);
    }
}
