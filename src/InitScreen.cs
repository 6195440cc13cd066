/*
 * Startup screen that runs the boot sequence as a chain of callbacks. It shows the init UI and
 * loading window, authenticates with the stored server user id and fetches the deploy version. It
 * then initialises game data and hands over to the map screen for existing users or to the
 * character screen for new ones. Each network or storage step subscribes its handlers just before
 * it starts and removes them in whichever handler fires, so a retry subscribes afresh. Error
 * dialogs offer a callback that restarts the failed step.
 */
using UnityEngine;
using System;
using engine.unity;
using engine.integrations;
using engine.helpers;
using engine.data;
using engine.controllers;
using engine.events;

[ScreenParams(BaseGameScreenType.InitScreen)]
public class InitScreen:BaseGameScreen {
	
	private static InitScreen _instance = null;
	private GameObject _initIUI = null;
	
	public static InitScreen Get {
		get {
			// Lazily creates the single instance; Show passes this same static instance to the
			// screen controller.
			return _instance ?? (_instance = new InitScreen());
		}
	}
	
	public InitScreen() {
		
	}
	
	public void Show() {
		if(IsActive)
			return;
		
		ScreenController.Get.ShowScreen(_instance);
	}
	
	public override void Init() {
		base.Init();		
		
		ShowInitingUI();
		
		InitInputDevice();
		
		ProcessNetowrk();
	}
	
	public override void Release() {
		GameObject.Destroy(_initIUI);
	}
	
	private void ShowInitingUI() {
		_initIUI = ScreenController.Get.LoadUI("UIInit", true);
	}
	
	private void InitInputDevice() {
	}
		
	private void ProcessNetowrk() {
		LoadingWindow.Show(new LoadingShowParametre(true, true));
		// Networking is reported at 50% of the loading bar; MapScreen later reports 90 to 100%.
		LoadingProgressEventArgs.CacheEvent.progress = 50f;
		LoadingProgressEventArgs.CacheEvent.message = "Networking...";
		DependSceneEvent<LoadingProgressEvent, LoadingProgressEventArgs>.GlobalDispatch(LoadingProgressEventArgs.CacheEvent);
				
		// Falls back to 0 when no id has been stored yet; the id returned by a successful auth is
		// saved for the next run.
		int serverUserId = SharedSettings.Get.GetValue<int>("serverUserId", 0);
		
		NetworkController.Get.Subscribe<NetworkEventType>(OnAuthComplete, NetworkEventType.AUTH_COMPLETE);
		NetworkController.Get.Subscribe<NetworkEventType>(OnAuthError, NetworkEventType.AUTH_ERROR);
		NetworkController.Get.ProcessAuth(serverUserId);
	}
	
	public void OnAuthComplete(NetworkEventArgs args) {
		// ProcessNetowrk subscribes again on each call, so both auth handlers are removed before
		// any retry can happen.
		UnsubscribeOnAuth();
		
		SharedSettings.Get.SetValue<int>("serverUserId", args.ServerUserId, true);
		
		Utility.setTime(args.serverTimeStamp);
		
		IntegrationsManager.Get.SendEvent(IntegrationAuthEvent.Get);
				
		GetDeployVersion();
	}
	
	public void OnAuthError(NetworkEventArgs args) {
		UnsubscribeOnAuth();
		
		string message = string.Empty;
		// The default dialog action retries authentication, and status codes 1 and 2 use it.
		Action action = delegate { ProcessNetowrk(); };
		switch(args.StatusCode) {
			case 3:
				message = "A new version of the game is available. Please, update an app.";
				// Status 3 opens the store page and then retries authentication.
				action = delegate { 
					Application.OpenURL("market://details?id=com.example.pixelmon");
					ProcessNetowrk(); 
				};
				break;
			case 1:
			case 2:
				message = "Error during start of the game. Please, restart an app.";
				break;
			default:
				// Any other status code skips the dialog and the deploy version request and goes
				// straight to data initialisation.
				InitData();
				return;
		}
		
		MessageWindow.Show(new MessageWindowParams(message, string.Empty, string.Empty,
			action, "OK", null, "CANCEL", MessageWindowParams.MessageWndType.MESSAGE_ONLY_TYPE));
	}
	
	private void UnsubscribeOnAuth() {
		NetworkController.Get.Unsubscribe<NetworkEventType>(OnAuthComplete, NetworkEventType.AUTH_COMPLETE);
		NetworkController.Get.Unsubscribe<NetworkEventType>(OnAuthError, NetworkEventType.AUTH_ERROR);
	}
	
	private void GetDeployVersion() {
		int serverUserId = SharedSettings.Get.GetValue<int>("serverUserId", 0);
		
		NetworkController.Get.Subscribe<NetworkEventType>(OnGetDeployComplete, NetworkEventType.GET_DEPLOY_COMPLETE);
		NetworkController.Get.Subscribe<NetworkEventType>(OnGetDeployError, NetworkEventType.GET_DEPLOY_ERROR);
		NetworkController.Get.ProcessGetDeployVersion(serverUserId);
	}
	
	private void OnGetDeployComplete(NetworkEventArgs args) {
		UnsubscribeGetDeployVersion();
		
		AppVersion.DeployVersion = args.deploy_version;
		
		InitData();
	}
	
	private void OnGetDeployError(NetworkEventArgs args) {
		UnsubscribeGetDeployVersion();
		
		// OK retries only the deploy version request, not authentication.
		MessageWindow.Show(new MessageWindowParams("Get deploy version error! Try Again", string.Empty, string.Empty,
			new Action(GetDeployVersion), "OK", null, "CANCEL", MessageWindowParams.MessageWndType.MESSAGE_ONLY_TYPE));
	}
	
	private void UnsubscribeGetDeployVersion() {
		NetworkController.Get.Unsubscribe<NetworkEventType>(OnGetDeployComplete, NetworkEventType.GET_DEPLOY_COMPLETE);
		NetworkController.Get.Unsubscribe<NetworkEventType>(OnGetDeployError, NetworkEventType.GET_DEPLOY_ERROR);
	}
		
	private void InitData() {
		AppStateController.Get.SetState(AppStateController.States.DATA_INIT);
		// Both loading and init errors go to the same handler, which only removes the three
		// subscriptions.
		StorageController.Get.Subscribe(InitDataError, StorageController.StatusEvent.LOADING_DATA_ERROR);
		StorageController.Get.Subscribe(InitDataError, StorageController.StatusEvent.INIT_DATA_ERROR);
		StorageController.Get.Subscribe(InitDataComplete, StorageController.StatusEvent.INIT_DATA_COMPLETE);
		StorageController.Get.Init(AppVersion.DeployPath, AppVersion.DeploySchemeName, AppVersion.DeployVersion);
	}
		
	private void InitDataError() {
		StorageController.Get.Unsubscribe(InitDataError, StorageController.StatusEvent.LOADING_DATA_ERROR);
		StorageController.Get.Unsubscribe(InitDataError, StorageController.StatusEvent.INIT_DATA_ERROR);
		StorageController.Get.Unsubscribe(InitDataComplete, StorageController.StatusEvent.INIT_DATA_COMPLETE);
	}
		
	private void InitDataComplete() {
		StorageController.Get.Unsubscribe(InitDataError, StorageController.StatusEvent.LOADING_DATA_ERROR);
		StorageController.Get.Unsubscribe(InitDataError, StorageController.StatusEvent.INIT_DATA_ERROR);
		StorageController.Get.Unsubscribe(InitDataComplete, StorageController.StatusEvent.INIT_DATA_COMPLETE);
		
		// Inner links and user patches are applied before the state is set to DATA_INIT_COMPLETE.
		MapDataController.Get.SetInnerLinks();
		UserPatchesController.Get.ApplyPatches();
		
		AppStateController.Get.SetState(AppStateController.States.DATA_INIT_COMPLETE);
		
		TextureCacheHolder.Get.Init();
		
		// A stored user goes straight to the map. Otherwise the character screen lets the player
		// pick a nickname, and UIPers calls InitUserData with it before showing the map.
		if(UserController.Get.HasUserData) {
			UserController.Get.InitUserData(string.Empty);
			UserArtikulController.Get.Unlag();
			MapScreen.Get.Show();
		}
		else {
			PersScreen.Get.Show();
		}
		
		SoundsController.CheckUserSettings();
		SoundsController.PlayMapMusic();
	}		
}
