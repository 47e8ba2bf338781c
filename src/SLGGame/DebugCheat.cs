/*
 * An in-game debug console drawn with Unity's immediate-mode GUI, shown only while the static
 * isOpen flag is set. Typed commands are sent through WCGGSClientListener and appended to a
 * transcript. Server replies reach the console through GetCheatResult on the static instance and
 * are appended the same way.
 */
using UnityEngine;
namespace SLGGame
{
	public class DebugCheat : MonoBehaviour
	{
		public DebugCheat()
		{
			cheatString = string.Empty;
			recordString = string.Empty;
			scrollValue = Vector2.zero;
			boxHeight = 300;
		}
		private void Awake()
		{
			// Only the first console is kept as instance; later ones leave it unchanged.
			if (null == instance)
			{
				instance = this;
				return;
			}
		}
		private void OnDestroy()
		{
		}
		private void OnGUI()
		{
			if (!isOpen)
			{
				return;
			}
			Show_Open();
		}
		private void Update()
		{
		}
		private void Show_Open()
		{
			int buttonX = Screen.width - 150;
			int top = 10;
			int width = 100;
			// Row height scales with screen height, e.g. 1280 pixels tall gives 80.
			int rowHeight = 40 * Screen.height / 640;
			if (GUI.Button(new Rect(buttonX, top, width, rowHeight), "Close"))
			{
				isOpen = false;
			}
			top += rowHeight;
			GUILayout.BeginHorizontal(new GUILayoutOption[0]);
			// Spacers place the transcript box 200 pixels left of the buttons and just below
			// Close.
			GUILayout.Space(buttonX - 200);
			GUILayout.BeginVertical(new GUILayoutOption[0]);
			GUILayout.Space(top);
			scrollValue = GUILayout.BeginScrollView(scrollValue, false, true, new GUILayoutOption[]
			{
				GUILayout.Width(width + 200),
				GUILayout.Height(boxHeight)
			});
			GUILayout.TextArea(recordString, new GUILayoutOption[0]);
			GUILayout.EndScrollView();
			GUILayout.EndVertical();
			GUILayout.EndHorizontal();
			top += boxHeight;
			GUI.Label(new Rect(buttonX - 150, top, width, rowHeight), "命令:");
			cheatString = GUI.TextField(new Rect(buttonX - 100, top, width + 100, rowHeight), cheatString);
			top += rowHeight;
			if (GUI.Button(new Rect(buttonX, top, width, rowHeight), "Send"))
			{
				SendCheatMessage(cheatString);
			}
			top += rowHeight;
			if (GUI.Button(new Rect(buttonX, top, width, rowHeight), "Clear"))
			{
				recordString = string.Empty;
			}
			// OnGUI runs for several events per frame, so the 0.3 second gate keeps one Return
			// press from sending repeatedly.
			if (Time.time - lastEnter > 0.3f && Event.current.keyCode == KeyCode.Return)
			{
				lastEnter = Time.time;
				SendCheatMessage(cheatString);
			}
		}
		public void GetCheatResult(string _result)
		{
			_result = _result.Insert(0, "from server:\n");
			recordString = recordString + _result + "\n";
			scrollValue = new Vector2(1f, 1f);
		}
		private void SendCheatMessage(string _cheat)
		{
			WCGGSClientListener.instance.sendMesByLog(GCWriter_007_001_Cmd.make_007_001_Cmd(_cheat));
			_cheat = _cheat.Insert(0, "from client:\n");
			recordString = recordString + _cheat + "\n";
		}
		public static DebugCheat instance;
		public static bool isOpen = false;
		private string cheatString;
		private string recordString;
		private Vector2 scrollValue;
		private int boxHeight;
		private float lastEnter;
	}
}
