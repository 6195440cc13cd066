/*
 * Kill-cam overlay buttons. Each shows the fixed text from GetReward in a message window, and the
 * dialog callback either leaves the battle or restarts it.
 */
using UnityEngine;

public class UIKillCam:MonoBehaviour {
	
	/// <summary>
	/// Awake runs Init, whose body is empty.
	/// </summary>
	private void Awake() {
		Init();
	}
	
	private void Init() {
	}
	
	private string GetReward() {
		return "REWARD FOR RACE NOT IMPLEMENTS!!!";
	}
	
	public void OnLobbyBtn() {
		string message = GetReward();
		MessageWindow.Show(new MessageWindowParams(message, string.Empty, string.Empty,
			delegate { FightController.Get.RoomController.LeaveBattle(); }, "OK", null, "CANCEL", MessageWindowParams.MessageWndType.MESSAGE_ONLY_TYPE));
	}
	
	public void OnGoToFightBtn() {
		string message = GetReward();
		MessageWindow.Show(new MessageWindowParams(message, string.Empty, string.Empty,
			delegate { FightController.Get.RestartBattle(); }, "OK", null, "CANCEL", MessageWindowParams.MessageWndType.MESSAGE_ONLY_TYPE));
	}
}
