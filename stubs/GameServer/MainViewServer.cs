// Stand-in for the game server's part of what the main window shows: the player's
// portrait in the player info (the one the player last chose, else the first of MasterIconDoc when
// the tables are loaded) and, after the login's player info, the guild it recommends to a player
// outside any guild (010_076): the guild of the free apply mode with the most members.
using GC2GS.p010_GuildOp;
using SLGGame;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        private int _headIconOf(Account _a)
        {
            int _icon;
            if (headIcons.TryGetValue(_a.uid, out _icon))
                return _icon;
            return MasterIconDocTable.Count > 0 ? MasterIconDocTable.MasterIconDocs(0).Id : 0;
        }

        private void _sendGuildPush(ServerSession _s)
        {
            if (_guildOf(_s.account) != null)
                return;
            Guild _push = null;
            foreach (Guild _g in world.guilds.Values)
                if (_g.applyMode == (int)GuildApplyMode.Free && (_push == null || _g.jobs.Count > _push.jobs.Count))
                    _push = _g;
            if (_push == null)
                return;
            GC2GS_010_076_GuildPushRes _r = new GC2GS_010_076_GuildPushRes();
            _r.setGuildInfo(_guildBase(world, _push));
            _s.sendMes(_r);
        }
    }
}
