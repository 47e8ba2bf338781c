/*
 * An empty request asking the game to restart; it carries no data.
 */
using UnityEngine;
//C#服务器问c#索要	让游戏方发起重启
public class WCGGC2SDK_005_002_ReqReStartGame
{

	public WCGGC2SDK_005_002_ReqReStartGame()
	{
	}


}
