/*
 * Stores a tile map as a flat, row-major int array along with its size and tile dimensions, and
 * unpacks that array into 2D arrays.
 */
using UnityEngine; 
public class SoMap:ScriptableObject
{
    public int mapID = 1;
    public Vector3 worldPos;
	public float tileWidth;
	public float tileHeight;
	public int row;
	public int column;
	public int[] data;
	/// <summary>
	/// Entry i goes to row i/column and column i%column; with column 4, i=9 lands at [2,1]. data
	/// must not hold more than row*column values.
	/// </summary>
	public int[,] makeMapData()
	{
		int[,] _mData = new int[row,column];
		for(int i=0;i<data.Length;i++)
		{
			int _r = i/column;
			int _c = i%column;
			_mData[_r,_c] = data[i];
		}
		return _mData;
	}
    /// <summary>
    /// Returns a row-by-column array with every entry 0; data only sets how many cells the loop
    /// visits.
    /// </summary>
    public long[,] makeBuildingData()
    {
        long[,] _mData = new long[row, column];
        for (int i = 0; i < data.Length; i++)
        {
            int _r = i / column;
            int _c = i % column;
            _mData[_r, _c] = 0;
        }
        return _mData;
    }
    #region static methods

    public static string GetAssetPath(int _mainId)
    {
        string _path = "terrain/terrain_" + _mainId;

        return _path;
    }

    public static string GetObjName(int _mainId)
    {
        string _objName = "terrain_" + _mainId;

        return _objName;
    }
	#endregion 
}
