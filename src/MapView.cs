using UnityEngine;

/// <summary>
/// 地图视图: 地图上各格子的 TileView 记下它们所属的这个视图.
/// </summary>
public class MapView : MonoBehaviour
{
}
