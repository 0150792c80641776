/*
 * Declares the ALWAYS_ICON values and turns the background panel on when a game ends.
 */
using UnityEngine;

public enum ALWAYS_ICON {
	MAINMENU,
	PAUSE,
	BACKARROW
}

public partial class UILogic {
	//结束游戏时打开面板背景(开始游戏时由StartGameCloseOtherPanel关闭)
	public void EndGameOpenPanel () {
		BackGround.SetActive (true);
	}
}
