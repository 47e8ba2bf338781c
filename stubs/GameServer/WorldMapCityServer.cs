// Stand-in for the game server's world cities (part worldmap): the cities of GrandMapCity, each kept here with
// its state, level, owning guild and the guild holding each of its Occupy × Occupy cells; a city nobody holds
// is Normal at its DefaultLevel, its wall whole.
using System.Collections.Generic;
using GC2GS;
using SLGGame.RefData;

namespace GameServerStandIn
{
    /// <summary>A world city as the server keeps it.</summary>
    public class WorldCity
    {
        public int id;
        public int state;
        public int level;
        public long ownGuildId;
        public int rampartsDamage;
        /// <summary>The guild holding each cell (1-based grid id), 0 when none.</summary>
        public readonly Dictionary<int, long> gridGuilds = new Dictionary<int, long>();
    }

    public partial class GameServer
    {
        /// <summary>The world cities, by id. Every access holds the lock on world.</summary>
        public readonly Dictionary<int, WorldCity> worldCities = new Dictionary<int, WorldCity>();

        /// <summary>The world cities of the table, each as the server keeps it now.</summary>
        public List<WorldCity> worldCitiesNow()
        {
            List<WorldCity> _l = new List<WorldCity>();
            for (int i = 0; i < GrandMapCityTable.Count; i++)
                _l.Add(worldCityOf(GrandMapCityTable.GrandMapCitys(i).Id));
            return _l;
        }

        /// <summary>The world city _id (made at its table level when first asked for).</summary>
        public WorldCity worldCityOf(int _id)
        {
            WorldCity _c;
            if (!worldCities.TryGetValue(_id, out _c))
                worldCities[_id] = _c = new WorldCity { id = _id, level = GrandMapCityTable.GrandMapCitysByKey(_id).DefaultLevel };
            return _c;
        }

        private GC2GS_WorldCityInfo _worldCityInfo(WorldCity _c)
        {
            GC2GS_WorldCityInfo _i = new GC2GS_WorldCityInfo();
            _i.setCityId(_c.id);
            _i.setState(_c.state);
            _i.setLevel(_c.level);
            _i.setOwnGuildId(_c.ownGuildId);
            Guild _g;
            if (world.guilds.TryGetValue(_c.ownGuildId, out _g))
            {
                _i.setGuildCode(_g.code);
                _i.setGuildName(_g.name);
            }
            _i.setRampartsDamage(_c.rampartsDamage);
            foreach (KeyValuePair<int, long> _grid in _c.gridGuilds)
            {
                CG2GS_WorldCityGridGuildId _gi = new CG2GS_WorldCityGridGuildId();
                _gi.setGridIndex(_grid.Key);
                _gi.setGuildId(_grid.Value);
                _i.getGridInfoList().Add(_gi);
            }
            return _i;
        }
    }
}
