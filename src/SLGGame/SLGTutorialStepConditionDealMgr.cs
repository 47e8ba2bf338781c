/*
 * Routes tutorial step conditions to one handler per condition type and reports whether they hold.
 * The constructor fills an array indexed by each condition type's integer value, and both
 * evaluation overloads find the handler through that array. The list overload ANDs the single
 * results together.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 经过分析，所有的配置条件总有一个结果判断，或者相反，那么只要求出结果就OK了
    /// </summary>
    public class SLGTutorialStepConditionDealMgr
    {
        /// <summary>
        /// Created eagerly; the getter's null check only rebuilds it if the field has been cleared.
        /// </summary>
        private static SLGTutorialStepConditionDealMgr _g_instance = new SLGTutorialStepConditionDealMgr();

        public static SLGTutorialStepConditionDealMgr instance
        {
            get
            {
                if (_g_instance == null)
                    _g_instance = new SLGTutorialStepConditionDealMgr();

                return _g_instance;
            }
        }

        private SLGTutorialStepConditionDealer[] dealerList;

        public Action recAction;

        public SLGTutorialStepConditionDealMgr()
        {
            int enumConditionCnt = Enum.GetValues(typeof(SLGTutorialStepConditionType)).Length;
            // Slots are indexed by the enum's integer value, so registration and lookup stay in
            // range only while the enum values run from 0 to the count minus one.
            dealerList = new SLGTutorialStepConditionDealer[enumConditionCnt];

            _regDealer(new CommonCondition());
            _regDealer(new ShowWindow());
            _regDealer(new InStageScene());
            _regDealer(new OutStageScene());
            _regDealer(new BattleResult());
            _regDealer(new ExistArmySpeedUp());
            _regDealer(new ExistBuildingSpeedUp());
            _regDealer(new ExistTeamHero());
            _regDealer(new GetTeamHeroNum());
            _regDealer(new GetAdventureChapter());
            _regDealer(new GetGuideTaskReward());
        }

        private void _regDealer(SLGTutorialStepConditionDealer _dealer)
        {
            if (_dealer == null)
                return;

            // Registering a second dealer for the same type replaces the first.
            dealerList[(int)_dealer.stepConditionType] = _dealer;
        }

		public bool dealTutorialEffect(SLGTutorialStepConditionSerializeInfo _effectInfo)
		{
			// A null condition counts as satisfied, and so does a type with no registered dealer
			// after its error is logged.
			if(_effectInfo == null)
			{
				return true;
			}
			SLGTutorialStepConditionDealer dealer = dealerList[(int)_effectInfo.stepcondition_type];
			if(dealer == null)
			{
				Debug.LogError("处理器没有注册:" + _effectInfo.stepcondition_type);
				return true;
			}
			
			return dealer.DealTutorialEffect(_effectInfo.stepConditionInfo);
		}

		/// <summary>
		/// 只有全部为true的时候才为真
		/// </summary>
		public bool dealTutorialEffect(List<SLGTutorialStepConditionSerializeInfo> _effectInfoList)
		{
			if(_effectInfoList == null)
			{
				return true;
			}
			
			// Stops at the first false; a null or empty list yields true.
			for(int i = 0; i < _effectInfoList.Count; i++)
			{
				if(!dealTutorialEffect(_effectInfoList[i]))
				{
					return false;
				}
			}

			return true;
		}
    }
}
