using System;
using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// A*寻路: 在可通行格子的网格上(横竖斜八方向)求起点到终点的路径, 格子为AStarPoint
    /// (G: 起点到此的代价, H: 到终点的估计, father: 路径上的前一个格子)
    /// </summary>
    public class AStarFindPath
    {
        /// <summary>
        /// 一次寻路: 起点, 终点, 算出的路径(起点到终点, 找不到时为空列表), 算完的回调
        /// </summary>
        public class CalcObject
        {
            public int startX;
            public int startY;
            public int endX;
            public int endY;
            public List<AStarPoint> path = new List<AStarPoint>();
            public Action<CalcObject> callBack;
        }

        //直走与斜走的代价
        private const int _STRAIGHT_COST = 10;
        private const int _DIAGONAL_COST = 14;

        private readonly bool[,] _m_walkable;

        /// <param name="_walkable">[x, y]为true的格子可通行</param>
        public AStarFindPath(bool[,] _walkable)
        {
            _m_walkable = _walkable;
        }

        /// <summary>
        /// 计算_calc的路径并回调
        /// </summary>
        public void Calc(CalcObject _calc)
        {
            _calc.path = FindPath(_calc.startX, _calc.startY, _calc.endX, _calc.endY);
            if (null != _calc.callBack)
                _calc.callBack(_calc);
        }

        public List<AStarPoint> FindPath(int _startX, int _startY, int _endX, int _endY)
        {
            List<AStarPoint> _t_path = new List<AStarPoint>();
            if (!_isWalkable(_startX, _startY) || !_isWalkable(_endX, _endY))
                return _t_path;

            int _t_width = _m_walkable.GetLength(0);
            int _t_height = _m_walkable.GetLength(1);
            AStarPoint[,] _t_points = new AStarPoint[_t_width, _t_height];
            bool[,] _t_closed = new bool[_t_width, _t_height];
            List<AStarPoint> _t_open = new List<AStarPoint>();

            AStarPoint _t_start = new AStarPoint { x = _startX, y = _startY, G = 0, H = _estimate(_startX, _startY, _endX, _endY) };
            _t_points[_startX, _startY] = _t_start;
            _t_open.Add(_t_start);

            while (_t_open.Count > 0)
            {
                //F最小的格子
                int _t_minIndex = 0;
                for (int i = 1; i < _t_open.Count; i++)
                {
                    if (_t_open[i].F < _t_open[_t_minIndex].F)
                        _t_minIndex = i;
                }
                AStarPoint _t_cur = _t_open[_t_minIndex];
                _t_open.RemoveAt(_t_minIndex);
                _t_closed[_t_cur.x, _t_cur.y] = true;

                if (_t_cur.x == _endX && _t_cur.y == _endY)
                {
                    for (AStarPoint _t_p = _t_cur; null != _t_p; _t_p = _t_p.father)
                        _t_path.Add(_t_p);
                    _t_path.Reverse();
                    return _t_path;
                }

                for (int dx = -1; dx <= 1; dx++)
                {
                    for (int dy = -1; dy <= 1; dy++)
                    {
                        if (dx == 0 && dy == 0)
                            continue;
                        int _t_x = _t_cur.x + dx;
                        int _t_y = _t_cur.y + dy;
                        if (!_isWalkable(_t_x, _t_y) || _t_closed[_t_x, _t_y])
                            continue;
                        //斜走时不穿过两侧不可通行的格子
                        if (dx != 0 && dy != 0 && (!_isWalkable(_t_cur.x + dx, _t_cur.y) || !_isWalkable(_t_cur.x, _t_cur.y + dy)))
                            continue;

                        int _t_g = _t_cur.G + (dx != 0 && dy != 0 ? _DIAGONAL_COST : _STRAIGHT_COST);
                        AStarPoint _t_next = _t_points[_t_x, _t_y];
                        if (null == _t_next)
                        {
                            _t_next = new AStarPoint { x = _t_x, y = _t_y, G = _t_g, H = _estimate(_t_x, _t_y, _endX, _endY), father = _t_cur };
                            _t_points[_t_x, _t_y] = _t_next;
                            _t_open.Add(_t_next);
                        }
                        else if (_t_g < _t_next.G)
                        {
                            _t_next.G = _t_g;
                            _t_next.father = _t_cur;
                        }
                    }
                }
            }
            return _t_path;
        }

        private bool _isWalkable(int _x, int _y)
        {
            return _x >= 0 && _y >= 0 && _x < _m_walkable.GetLength(0) && _y < _m_walkable.GetLength(1) && _m_walkable[_x, _y];
        }

        /// <summary>
        /// 八方向距离的估计
        /// </summary>
        private static int _estimate(int _x, int _y, int _endX, int _endY)
        {
            int _t_dx = Math.Abs(_endX - _x);
            int _t_dy = Math.Abs(_endY - _y);
            return _STRAIGHT_COST * Math.Max(_t_dx, _t_dy) + (_DIAGONAL_COST - _STRAIGHT_COST) * Math.Min(_t_dx, _t_dy);
        }
    }
}
