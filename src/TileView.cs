/*
 * A tile component that records its index, its id and the MapView it belongs to.
 */
using UnityEngine;

public class TileView : MonoBehaviour
{
	[HideInInspector]
	public MapView mapView;
	public int index;
	public int id;

}
