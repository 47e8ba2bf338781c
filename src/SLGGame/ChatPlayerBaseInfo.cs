/*
 * Holds a snapshot of a chat sender's profile, copied field by field from the server's player
 * summary when ChatInfo builds a player message.
 */
using System;

namespace SLGGame
{
    public class ChatPlayerBaseInfo
    {
        public long id;
        public int serverId;
        public string name;
        public int icon;
        public long guildId;
        public string guildCode;
        public string guildName;
        public int level;
        public int power;
        public int vipLv;
        public int posX;
        public int posY;
        public DateTime blockTime;
        public int militaryRank;

        public ChatPlayerBaseInfo(GC2GS.GC2GS_PlayerSimpleInfo _playInfo)
        {
            this.id = _playInfo.getPlayerUid();
            this.name = _playInfo.getPlayerName();
            this.icon = _playInfo.getIcon();
            this.serverId = _playInfo.getServer();
            this.level = _playInfo.getLevel();
            this.power = _playInfo.getFightPower();
            this.vipLv = _playInfo.getVipLevel();
            this.posX = _playInfo.getPosX();
            this.posY = _playInfo.getPosY();
            this.guildId = _playInfo.getGuildId();
            this.guildCode = _playInfo.getGuildCode();
            this.guildName = _playInfo.getGuildName();
            // blockTime is converted with TimeUtil.GetDataTime from the same time value that
            // ChatInfo turns into sendTime with GetLocalTime.
            this.blockTime = TimeUtil.GetDataTime(_playInfo.getTime());
            this.militaryRank = _playInfo.getMilitaryRank();
        }
    }
}
