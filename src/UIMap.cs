/*
 * Main map HUD. On Awake it registers itself as the static instance, caches the player's control
 * component and animations, fills the cube, lure and cup counters and subscribes to item and user
 * changes, which OnDestroy removes again. Update turns the compass arrow every frame. The
 * remaining public methods are button handlers that open windows, show ads or place a lure.
 */
using UnityEngine;
using engine.integrations;

public class UIMap:MonoBehaviour
{
	
	public GameObject CheatsPanel;
	public GameObject UIWidget;
	
	public UILabel CubesCnt;
	public UILabel LuresCnt;
	public UISprite compass;
	public UIWidget animatedCubes;
	public UILabel adsText;
	public UILabel cups;
	
	public GameObject mobileControl;
	public GameObject joystickControl;
	
	PlayerControlController _playerCC;
	
	Animation _animCubes;
	Animation _animCubesCount;
	
	static UIMap _instance = null;
	
	public static UIMap Get {
		get {
			return _instance;
		}
	}
	
	void Awake() {
		Init();
	}
	
	void Update() {
		// Uses the compass heading when auto-rotate is on, and otherwise the player camera's
		// rotation; the arrow turns around the screen's Z axis.
		float 									arrowRotation = _playerCC.SharedData.autoRotate ? _playerCC.SharedData.compassHeading : _playerCC.playerComponents.PlayerCameraController.CurrentCompassRotation;
		compass.cachedTransform.rotation = Quaternion.Euler(0, 0, arrowRotation);
	}
	
	void OnDestroy() {
		UserArtikulController.Unsubscribe(UserArtikulController.EventType.ARTIKUL_CHANGED, OnArtikulChanged);
		UserController.Unsubscribe(UserController.EventType.USER_CHANGED, OnUserChanged);
		_instance = null;
	}
	
	void Init() {
		_instance = this;
		
		NGUITools.SetActive(CheatsPanel, false);

		// MyPlayer must already exist when the UI awakes, since Update reads _playerCC every
		// frame.
		_playerCC = MapUnitsController.Get.MyPlayer.GetComponent<PlayerControlController>();
		
		_animCubes = animatedCubes.GetComponent<Animation>();
		_animCubesCount = CubesCnt.GetComponent<Animation>();
		// The flying-cubes widget stays hidden until a cube change triggers CubesAnimationStart.
		NGUITools.SetActive(animatedCubes.gameObject, false);
		
		CubesCnt.text = UserArtikulController.Get.GetCubesCount().ToString();
		LuresCnt.text = UserArtikulController.Get.GetLuresCount().ToString();
		
		cups.text = UserController.Get.CurrentUser.user.cups.ToString();
		// The ads label's localized format receives SettingsController's CubesCntForAds value.
		adsText.text = string.Format(LocalizationManager.GetTranslate("ui.map.ads"), SettingsController.Get.CubesCntForAds);
		
		UserArtikulController.Subscribe(UserArtikulController.EventType.ARTIKUL_CHANGED, OnArtikulChanged);
		UserController.Subscribe(UserController.EventType.USER_CHANGED, OnUserChanged);
		
		UpdateControl();
	}
	
	private void OnArtikulChanged(UserArtikulController.EventData eventData) {
		ArtikulData artikul = ArtikulController.Get.GetArtikul(eventData.artikulId);
		if(artikul != null && artikul.artikulType == ArtikulType.CUBE) {
			if(artikul.id == ArtikulController.Get.GetCubeData().id) {
				// Cancelling and then invoking debounces the animation: several cube changes
				// within 0.3 seconds start it only once.
				CancelInvoke("CubesAnimationStart");
				Invoke("CubesAnimationStart", 0.3f);
			}
		}
		// Lures update at once, while the cube counter is only refreshed in
		// OnCubesAnimationComplete after the animation.
		LuresCnt.text = UserArtikulController.Get.GetLuresCount().ToString();
	}
	
	private void OnUserChanged(UserController.EventData eventData) {
		cups.text = UserController.Get.CurrentUser.user.cups.ToString();
	}
	
	public void UpdateControl() {
		// The two control objects are mutually exclusive, chosen by the useJoystick flag.
		mobileControl.SetActive(!_playerCC.SharedData.useJoystick);
		joystickControl.SetActive(_playerCC.SharedData.useJoystick);
	}
	
	private void CubesAnimationStart() {
		NGUITools.SetActive(animatedCubes.gameObject, true);
		_animCubes.Play("AdsBlock");
		ActiveAnimation.Play(_animCubesCount, "AdsBlock2", AnimationOrTween.Direction.Forward);
		// The 1.6-second timer restarts if another animation starts before it ends.
		CancelInvoke("OnCubesAnimationComplete");
		Invoke("OnCubesAnimationComplete", 1.6f);
		SoundsController.Play(AudioEvent.CUBES_FLY);
	}
	
	private void OnCubesAnimationComplete() {
		NGUITools.SetActive(animatedCubes.gameObject, false);
		CubesCnt.text = UserArtikulController.Get.GetCubesCount().ToString();
	}
	
	public void OnFight() {
		// When GetUserPixelMons returns an empty list, a message is shown instead of the search
		// window.
		if(UserPixelmonController.Get.GetUserPixelMons().Count == 0) {
			MessageWindow.Show(new MessageWindowParams(LocalizationManager.GetTranslate("trainer_no_pokemon.info"), LocalizationManager.GetTranslate("trainer_no_pokemon.title")));
			return;
		}
		
		SearchEnemyWindow.Show();
	}
	
	public void OnDeck() {
		MenuWindow.Show();
	}

	public void OnRating() {
		RatingWindow.Show();
	}
	
	public void OnProfile() {
		ProfileWindow.Show();
	}
	
	public void OnSettings() {
		SettingsWindow.Show();
	}
	
	public void OnBank() {
		BankWindow.Show();
	}
	
	public void OnShop() {
		ShopWindow.Show();
	}

	public void OnInventory() {
		InventoryWindow.Show();
	}

	public void OnIncubator() {
		IncubatorWindow.Show();
	}
	
	public void OnLeague() {
		LeaguesWindow.Show();
	}
	
	public void OnAds() {
		AdsController.Get.ShowAd(IntegrationEventAdPlace.COMMON);
	}
	
	public void OnLureClick() {
		UserArtikul userArtikul = UserArtikulController.Get.GetUserArtikulByArtikulId(ArtikulController.Get.GetLureData().id);
		// A null entry or an amount of 0 sends the player to the shop instead of placing a lure.
		if(userArtikul != null && userArtikul.amount > 0) {
			LureController.Get.InitLureNearPlayer();
		}
		else {
			ShopWindow.Show();
		}
	}
	
	public void OnCompassClick() {
		_playerCC.autoRotate = true;
	}
	
	public void OnCupsClick() {
		MessageWindow.Show(new MessageWindowParams(LocalizationManager.GetTranslate("ui.cups_info.info"), LocalizationManager.GetTranslate("ui.cups_info.title")));
	}
}
