/*
 * Map screen that loads the map scene through the operations manager. It then builds the map UI,
 * starts the spawn, notification and lure controllers and moves the app state to IN_MAP. Scene
 * loading progress is mapped onto the loading bar. While the screen is initialised it listens for
 * tile activation and resets the scene when the day time changes, and Release removes that
 * listener and destroys the UI.
 */
using UnityEngine;
using engine.unity;
using engine.operations;
using engine.helpers;
using engine.controllers;
using engine.data;
using ActionStreetMap.Core;
using ActionStreetMap.Explorer.Themes;
using engine.events;

[ScreenParams(BaseGameScreenType.MapScreen)]
public class MapScreen:BaseGameScreen {

	public static DayTime currentDayTime = DayTime.UNDEFINED;
	private static MapScreen _instance = null;
	private GameObject _mapUI = null;
	private Notifies _notifies;

	private string _mapSceneName = "Map";

	public static MapScreen Get {
		get {
			return _instance ?? (_instance = new MapScreen());
		}
	}
	
	public void Show() {
		if(IsActive)
			return;
		
		ScreenController.Get.ShowScreen(_instance);
	}
	
	public override void Init() {
		ASMController.Subscribe(ASMController.EventType.TILE_ACTIVATE, OnTileActivate);
		base.Init();
		
		InitMap();
	}
	
	public override void Release() {
		ASMController.Unsubscribe(ASMController.EventType.TILE_ACTIVATE, OnTileActivate);
		DestroyMapUI();
	}

	private void OnTileActivate(ActionStreetMap.Core.BaseASMEventData obj) {
		// currentDayTime starts as UNDEFINED and is not assigned in this class, so the reset
		// depends on other code setting it.
		if(currentDayTime != Utility.GetDayTime()) {
			MapDayNightController.ResetScene(Utility.GetDayTime());
		}
	}

	private void ShowMapUI() {
		// Showing the map UI also closes the loading window opened during startup.
		LoadingWindow.HideWindow();
		_mapUI = ScreenController.Get.LoadUI("UIMap", true);
		_notifies = Notifies.Get;
	}
	
	private void DestroyMapUI() {
		GameObject.Destroy(_mapUI);
	}
	
	public void SetActiveUI(bool isActive) {
		if(_mapUI == null)
			return;
		
		_mapUI.SetActive(isActive);
	}
	
	public void SetActiveUIWidget() {
		if(!IsActive)
			return;
		
		UIMap uiMap = _mapUI.GetComponent<UIMap>();
		if(uiMap == null)
			return;
		
		// The map widget and the object tagged as the widget scene both switch to the opposite of
		// the widget's current state.
		bool active = !uiMap.UIWidget.activeSelf;
		NGUITools.SetActiveSelf(uiMap.UIWidget, active);
		GameObject widgetScene = GameObject.FindGameObjectWithTag(LayerDefinitions.UIWidgetScene);
		if(widgetScene != null) {
			NGUITools.SetActiveSelf(widgetScene, active);
		}
	}
		
	private void InitMap() {
		AppStateController.Get.SetState(AppStateController.States.GAME_LOADING);

		LoadLevelOperation opLoadLevel = new LoadLevelOperation(_mapSceneName, false);
		opLoadLevel.ProgressDispather.Subscribe(OnChangeProgressLoading);
			
		// The scene load finishes before the action runs, so the UI and controllers start in the
		// loaded scene.
		SeveralOperations opSeveral = new SeveralOperations(
			opLoadLevel,
			new ActionOperation(delegate {
				AppStateController.Get.SetState(AppStateController.States.GAME_LOADING_COMPLETE);
				ShowMapUI();
				MapPointSpawnController.Get.РаботайБлядь();
				NotificationController.Get.РаботайБлядь();
				LureController.Get.РаботайБлядь();
				AppStateController.Get.SetState(AppStateController.States.IN_MAP);
				WindowController.Get.DispatchEvent(WindowController.GameEvent.IN_MAP);
			})
		);
		
		OperationsManager.Get.Add(opSeveral);
	}

	private void OnChangeProgressLoading(float _val) {
		float startProgressForMapLoading = 90f;
		float endProgressForMapLoading = 100f;
		// Maps scene progress 0..1 onto 90..100%; for example, 0.5 gives 95.
		float currProgress = startProgressForMapLoading + (endProgressForMapLoading - startProgressForMapLoading) * _val;
		LoadingProgressEventArgs.CacheEvent.progress = currProgress;
		LoadingProgressEventArgs.CacheEvent.message = "Loading Lobby";
		DependSceneEvent<LoadingProgressEvent, LoadingProgressEventArgs>.GlobalDispatch(LoadingProgressEventArgs.CacheEvent);
	}
}
