/*
 * Tracks which hero holds each castle post and keeps that in step with the server. Request methods
 * only send messages. The On* handlers run on the server's reply: they update the post-to-hero
 * map, tell BizHero about every hero entering or leaving a post, and then broadcast
 * UPDATE_SETJOB_LIST. _leaveJob is the only path that removes a hero from a post, so BizHero
 * always hears of each departure.
 */
using System.Collections.Generic;
using SLGGame.RefData;
using static SLGGame.HeroModule;

namespace SLGGame
{
    /// <summary>
    /// 太守府任职：每个职位（CastleAppointDocTable 的第 i 行）最多一名英雄；任职英雄得到职位的属性加成
    /// 任职、卸任、调换职位都经服务器应答后才改动本地数据
    /// </summary>
    public class BuildingSetJobMgr : Singleton<BuildingSetJobMgr>
    {
        //职位序号 -> 任职英雄 id
        private Dictionary<int, int> _m_dJobs = new Dictionary<int, int>();

        /// <summary>
        /// 当前操作的职位序号（选英雄、拖放英雄时记下）
        /// </summary>
        public int setJobIndex = 0;

        /// <summary>
        /// 职位上的英雄 id，空职位为 -1
        /// </summary>
        public int GetSetJob(int _index)
        {
            int _t_actorId;
            return _m_dJobs.TryGetValue(_index, out _t_actorId) ? _t_actorId : -1;
        }

        /// <summary>
        /// 英雄任职的职位序号，没有任职为 -1
        /// </summary>
        public int ExistJobConfig(int _heroId)
        {
            // Linear scan; the post index is the dictionary key, and the first match is returned.
            foreach (KeyValuePair<int, int> _t_job in _m_dJobs)
            {
                if (_t_job.Value == _heroId)
                    return _t_job.Key;
            }
            return -1;
        }

        /// <summary>
        /// 还有没有任职的英雄可以任命
        /// </summary>
        public bool ExistJobConfig()
        {
            // Returns true as soon as one hero holds no post; an empty hero list gives false.
            List<DataHero> _t_heroes = BizHero.GetDataHeroList();
            for (int i = 0; i < _t_heroes.Count; i++)
            {
                if (ExistJobConfig(_t_heroes[i].hero_id) == -1)
                    return true;
            }
            return false;
        }

        #region 请求
        /// <summary>
        /// 任命英雄到职位 _index；已任职的英雄改为调换职位
        /// </summary>
        public void ActorCastleJobJoin(int _actorId, int _index)
        {
            // A join for a hero who already holds a post is sent as an exchange instead.
            if (ExistJobConfig(_actorId) != -1)
            {
                ActorCastleJobExchange(_actorId, _index);
                return;
            }
            WCGGSClientListener.instance.sendMesByLog(Writer_004_Actor.make_004_011_ActorCastleJobJoin(_actorId, _index));
        }

        public void ActorCastleJobRemove(int _actorId, int _index)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_004_Actor.make_004_012_ActorCastleJobRemove(_actorId, _index));
        }

        /// <summary>
        /// 已任职的英雄换到职位 _index，该职位原来的英雄换到他原来的职位
        /// </summary>
        public void ActorCastleJobExchange(int _actorId, int _index)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_004_Actor.make_004_014_ActorCastleJobExchange(_actorId, _index));
        }
        #endregion

        #region 应答
        public void OnActorCastleJobJoin(int _actorId, int _index)
        {
            int _t_old = GetSetJob(_index);
            // A different occupant is removed first, so BizHero hears of their departure before
            // the new holder is set; rejoining the same hero skips this.
            if (_t_old != -1 && _t_old != _actorId)
                _leaveJob(_t_old, _index);
            _m_dJobs[_index] = _actorId;
            BizHero.OnRecvSetJobChange(_actorId, _index, true);
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_SETJOB_LIST, null);
        }

        public void OnActorCastleJobRemove(int _actorId, int _index)
        {
            // Ignores the reply when the post does not currently hold this hero, which makes a
            // repeated remove harmless.
            if (GetSetJob(_index) != _actorId)
                return;
            _leaveJob(_actorId, _index);
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_SETJOB_LIST, null);
        }

        public void OnActorCastleJobExchange(int _actorId, int _fromIndex, int _toIndex)
        {
            // Read before either departure, because _leaveJob would remove the entry.
            int _t_other = GetSetJob(_toIndex);
            // A _fromIndex of -1, or a post that does not hold this hero, means nothing is removed
            // for the source post.
            if (_fromIndex != -1 && GetSetJob(_fromIndex) == _actorId)
                _leaveJob(_actorId, _fromIndex);
            if (_t_other != -1)
                _leaveJob(_t_other, _toIndex);

            _m_dJobs[_toIndex] = _actorId;
            BizHero.OnRecvSetJobChange(_actorId, _toIndex, true);
            // The other hero moves into the vacated post only when both exist. Example: hero 7 in
            // post 1 and hero 9 in post 3; exchanging 7 to post 3 leaves post 3 with 7 and post 1
            // with 9. With _fromIndex -1, hero 9 simply loses post 3.
            if (_t_other != -1 && _fromIndex != -1)
            {
                _m_dJobs[_fromIndex] = _t_other;
                BizHero.OnRecvSetJobChange(_t_other, _fromIndex, true);
            }
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_SETJOB_LIST, null);
        }

        private void _leaveJob(int _actorId, int _index)
        {
            _m_dJobs.Remove(_index);
            BizHero.OnRecvSetJobChange(_actorId, _index, false);
        }
        #endregion
    }
}
