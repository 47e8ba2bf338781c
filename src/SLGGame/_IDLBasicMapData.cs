using SLGGame;


namespace SLGGame {
    /// <summary>
    /// 基本地图数据接口.
    /// </summary>
    public interface _IDLBasicMapData {
        /// <summary>
        /// 地图大小x与y方向上的长度。
        /// 地图的格子数量范围。
        /// </summary>
        int mapWidth { get; }
        /// <summary>
        /// The cell count is width × length, so a map 4 wide and 3 long has 12 cells.
        /// </summary>
        int mapLength { get; }

        /// <summary>
        /// 获取指定点的高度值, 1米等于10000高度值
        /// </summary>
        short getPointHeight(DLMapPos _pos);
        /// <summary>
        /// Heights are short at 10000 per metre, so the representable range is −32768 to 32767,
        /// about ±3.28 m.
        /// </summary>
        short getPointHeight(int _x, int _y);

        /// <summary>
        /// 获取指定点的高度
        /// </summary>
        /// <param name="_x"></param>
        /// <param name="_y"></param>
        /// <param name="_endX"></param>
        /// <param name="_endZ"></param>
        /// <returns></returns>
        float getPosHeight(float _x, float _y, int _endX, int _endZ);

        /// <summary>
        /// 指定的坐标，能否行走
        /// </summary>
        /// <param name="_x"></param>
        /// <param name="_y"></param>
        /// <param name="_srcHeight"></param>
        /// <param name="_weight"></param>
        /// <param name="_moveType"></param>
        /// <param name="_ignoreCollide"></param>
        /// <returns></returns>
        bool walkable(int _x, int _y, short _srcHeight, int _weight, RefData.EnumMoveType _moveType, bool _ignoreCollide);

        /// <summary>
        /// 指定的坐标，是否可寻找
        /// </summary>
        /// <param name="_x"></param>
        /// <param name="_y"></param>
        /// <param name="_srcHeight"></param>
        /// <param name="_moveType"></param>
        /// <returns></returns>
        bool viewable(int _x, int _y, short _srcHeight, RefData.EnumMoveType _moveType);
    }
}
