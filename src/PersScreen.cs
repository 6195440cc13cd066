/*
 * Character creation screen. Init hides the loading window and loads the UIPers prefab, and
 * Release destroys it; InitScreen shows it when no user data is stored.
 */
using UnityEngine;
using engine.unity;

[ScreenParams(BaseGameScreenType.PersScreen)]
public class PersScreen:BaseGameScreen {

	private static PersScreen _instance = null;
	private GameObject _persUI = null;

	public static PersScreen Get {
		get {
			// Lazily created single instance used by Show.
			return _instance ?? (_instance = new PersScreen());
		}
	}

	public void Show() {
		if(IsActive)
			return;
		
		ScreenController.Get.ShowScreen(_instance);
	}
	
	public override void Init() {
		base.Init();		
		
		InitPers();
	}
	
	public override void Release() {
		DestroyPersUI();
	}
	
	private void ShowPersUI() {
		LoadingWindow.HideWindow();
		_persUI = ScreenController.Get.LoadUI("UIPers", true);
	}
	
	private void DestroyPersUI() {
		GameObject.Destroy(_persUI);
	}
		
	private void InitPers() {
		ShowPersUI();
	}
}
