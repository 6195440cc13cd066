/*
 * Kill-cam screen. Init queues a single action on the operations manager that sets the IN_KILL_CAM
 * state, loads the kill-cam UI and dispatches the IN_FIGHT window event, and Release destroys that
 * UI.
 */
using UnityEngine;
using engine.unity;
using engine.operations;
using engine.helpers;
using engine.controllers;

[ScreenParams(BaseGameScreenType.KillCamScreen)]
public class KillCamScreen:BaseGameScreen {
			
	private GameObject _killCamtUI = null;
	private static KillCamScreen _instance = null;
	
	public static KillCamScreen Get {
		get {
			return _instance ?? (_instance = new KillCamScreen());
		}
	}
	
	public KillCamScreen() {
		
	}

	public void Show() {
		if(IsActive)
			return;
		
		ScreenController.Get.ShowScreen(_instance);
	}
	
	public override void Init() {
		base.Init();
		
		InitKillCam();
	}
	
	public override void Release() {
		DestroyKillCamUI();
	}
			
	private void InitKillCam() {
		SeveralOperations op = null;
		
		// The work runs when the operations manager reaches this operation, not during Init
		// itself, so _killCamtUI stays null until then.
		op = new SeveralOperations(
			new ActionOperation(delegate {
					AppStateController.Get.SetState(AppStateController.States.IN_KILL_CAM);
			                        ShowKillCamUI();
									WindowController.Get.DispatchEvent(WindowController.GameEvent.IN_FIGHT);
			}));
		
		OperationsManager.Get.Add(op);
	}
	
	private void ShowKillCamUI() {
		_killCamtUI = ScreenController.Get.LoadUI("UIKillCam", true);
	}
	
	private void DestroyKillCamUI() {
		GameObject.Destroy(_killCamtUI);
	}
}
