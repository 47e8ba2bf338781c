// Stand-in for the game server's city moves: a move to a chosen cell (005_002, for one SeniorMoveRoll
// item) or to a random free cell near the map centre (005_010, for one RandomMoveRoll item); both answer 005_002 with
// the city's new cell. Refused (the city stays): 1 the cell off the map or taken (a city, monster, resource point or a
// world city's cell), 2 no such item, 3 a team of the player's out on the map.
using System;
using System.Collections.Generic;
using GC2GS.p005_WorldCityOp;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        /// <summary>How far from the map centre a random move may put a city (cells each way).</summary>
        public int randomMoveRange = 50;
        private readonly System.Random _m_rMoveRandom = new System.Random();

        /// <summary>Whether the cell is on the map and nothing stands on it.</summary>
        private bool _cellFree(Vector2 _cell)
        {
            if (_cell.x < 0 || _cell.y < 0 || _cell.x >= DmConstant.MapWidth || _cell.y >= DmConstant.MapHeight)
                return false;
            if (cityCells.ContainsValue(_cell) || monsters.ContainsKey(_cell) || resourcePoints.ContainsKey(_cell))
                return false;
            for (int i = 0; i < GrandMapCityTable.Count; i++)
            {
                GrandMapCity _c = GrandMapCityTable.GrandMapCitys(i);
                for (int g = 1; g <= _c.Occupy * _c.Occupy; g++)
                    if (_gridCell(_c.Id, g) == _cell)
                        return false;
            }
            return true;
        }

        /// <summary>The first item the player holds of the type; 0 when none.</summary>
        private int _itemOfType(Account _a, EnumItemType _type)
        {
            foreach (KeyValuePair<int, int> _i in itemsOf(_a))
                if (_i.Value > 0 && ItemTable.ContainsKey(_i.Key) && ItemTable.ItemsByKey(_i.Key).ItemType == _type)
                    return _i.Key;
            return 0;
        }

        /// <summary>Moves the player's city to the cell for one item of the type; the answer's code.</summary>
        private int _moveCity(ServerSession _s, Vector2 _cell, EnumItemType _item)
        {
            if (!_cellFree(_cell))
                return 1;
            int _id = _itemOfType(_s.account, _item);
            if (_id == 0)
                return 2;
            if (marchesOf(_s.account).Count > 0)
                return 3;
            _useItem(_s, _id);
            cityCells[_s.account.uid] = _cell;
            return 0;
        }

        private void _answerMove(ServerSession _s, int _code)
        {
            Vector2 _p = cityCellOf(_s.account);
            GC2GS_005_002_MoveMyCityRes _r = new GC2GS_005_002_MoveMyCityRes();
            _r.setResultCode(_code);
            _r.setPosX((int)_p.x);
            _r.setPosY((int)_p.y);
            _s.sendMes(_r);
        }

        private void registerCityMoves()
        {
            on<GC2GS_005_002_MoveMyCity>((s, m) => _answerMove(s, _moveCity(s, new Vector2(m.getPosX(), m.getPosY()), EnumItemType.SeniorMoveRoll)));
            on<GC2GS_005_010_MarchMoveCityRandomRes>((s, m) =>
            {
                // a free cell picked at random within randomMoveRange of the map centre (none found: 1)
                Vector2 _cell = new Vector2(-1, -1);
                for (int i = 0; i < 100 && !_cellFree(_cell); i++)
                    _cell = new Vector2(DmConstant.MapWidth / 2 + _m_rMoveRandom.Next(-randomMoveRange, randomMoveRange + 1),
                        DmConstant.MapHeight / 2 + _m_rMoveRandom.Next(-randomMoveRange, randomMoveRange + 1));
                _answerMove(s, _moveCity(s, _cell, EnumItemType.RandomMoveRoll));
            });
        }
    }
}
