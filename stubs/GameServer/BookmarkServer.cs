// Stand-in for the game server's bookmarks: each player's bookmarks of world map positions,
// kept under an id of the server's own and sent after the player info at login (009_001). A bookmark is added
// at a position the player has not bookmarked yet, up to General's BookMarksLimit (009_002), its name and type
// changed (009_003) and deleted (009_004) by its id; each is answered with the bookmark kept (a deletion with its
// position, as the client keys its bookmarks by position).
using System.Collections.Generic;
using GC2GS;
using GC2GS.p009_BookmarkOp;
using SLGGame.RefData;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>Each player's bookmarks, by uid. Every access holds the lock on world.</summary>
        public readonly Dictionary<long, List<GC2GS_BookmarkInfo>> bookmarks = new Dictionary<long, List<GC2GS_BookmarkInfo>>();

        private List<GC2GS_BookmarkInfo> _bookmarksOf(Account _a)
        {
            List<GC2GS_BookmarkInfo> _l;
            if (!bookmarks.TryGetValue(_a.uid, out _l))
                bookmarks[_a.uid] = _l = new List<GC2GS_BookmarkInfo>();
            return _l;
        }

        private void _sendBookmarks(ServerSession _s)
        {
            GC2GS_009_001_BookmarkListRes _r = new GC2GS_009_001_BookmarkListRes();
            _r.setBookmarks(new List<GC2GS_BookmarkInfo>(_bookmarksOf(_s.account)));
            _s.sendMes(_r);
        }

        private void registerBookmarks()
        {
            on<GC2GS_009_002_BookmarkAdd>((s, m) =>
            {
                List<GC2GS_BookmarkInfo> _l = _bookmarksOf(s.account);
                GC2GS_PositionInfo _pos = m.getInfo().getPos();
                if (_l.Count >= GeneralTable.Instance.BookMarksLimit || _l.Exists(b => b.getPos().getServerId() == _pos.getServerId()
                    && b.getPos().getX() == _pos.getX() && b.getPos().getY() == _pos.getY()))
                    return;
                m.getInfo().setBId(world.newId());
                _l.Add(m.getInfo());
                GC2GS_009_002_BookmarkAddRes _r = new GC2GS_009_002_BookmarkAddRes();
                _r.setInfo(m.getInfo());
                s.sendMes(_r);
            });
            on<GC2GS_009_003_BookmarkUpdate>((s, m) =>
            {
                GC2GS_BookmarkInfo _b = _bookmarksOf(s.account).Find(b => b.getBId() == m.getInfo().getBId());
                if (_b == null)
                    return;
                _b.setName(m.getInfo().getName());
                _b.setType(m.getInfo().getType());
                GC2GS_009_003_BookmarkUpdateRes _r = new GC2GS_009_003_BookmarkUpdateRes();
                _r.setInfo(_b);
                s.sendMes(_r);
            });
            on<GC2GS_009_004_BookmarkDelete>((s, m) =>
            {
                GC2GS_BookmarkInfo _b = _bookmarksOf(s.account).Find(b => b.getBId() == m.getBId());
                if (_b == null)
                    return;
                _bookmarksOf(s.account).Remove(_b);
                GC2GS_009_004_BookmarkDeleteRes _r = new GC2GS_009_004_BookmarkDeleteRes();
                _r.setPos(_b.getPos());
                s.sendMes(_r);
            });
        }
    }
}
