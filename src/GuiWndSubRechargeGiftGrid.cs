using UnityEngine;

/// <summary>
/// This is a global-namespace type; inside SLGGame the same name resolves to the grid wrapper
/// instead.
/// </summary>
public class GuiWndSubRechargeGiftGrid : MonoBehaviour {
	public GuiWndSubRechargeGiftGrid ()
	{
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
