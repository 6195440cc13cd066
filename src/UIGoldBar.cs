using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class UIGoldBarParameters
{
    public MiniGameData miniGame;
};

public class UIGoldBar: MonoBehaviour
{
	private const string CatchPrefab = "Prefabs/PokemonCatcherField/PokemonCatcherField";
	private const float globalYshift = -10000.0f;

    public UIWidget Container;
    
	public GameObject ButtonBack;
	public GameObject ButtonCameraOn;
	public GameObject ButtonCameraOff;
	public GameObject ButtonCameraPhoto;
	public GameObject ButtonCameraPhotoOff;
	public GameObject ButtonCameraScreenShot;
    public UISprite photoSprite;
    public UILabel pickText;
    public UIButton ButtonNoPick;


    static UIGoldBar _instance = null;
    public static UIGoldBar Get
    {
        get
        {
            return _instance;
        }
    }

	public float CircleZPosition { get { return 4.7f; } }

	[HideInInspector]
	public Camera perspectiveCamera = null;
	[HideInInspector]
	public GameObject bkg;
	[HideInInspector]
	public GameObject pokemonContainer;
	[HideInInspector]
	public Vector3 PokemonGlobalPosition;

	[HideInInspector]
	public MiniGameData miniGameData;


	Transform _perspectiveCameraCT = null;
	
	PokemonCatchField pokemonCatchField;
	private GameObject CatchField;
	
	UnityEngine.UI.RawImage photoTexture;

	Tastybits.CamCap.CameraCaptureUI cameraCaptureUI;
			
	GameObject pokemonObject;
	
	int barsCount;

	float uiRootHeight = 0;
	float tanCameraView = 0;

	Transform cachedPokemonTransform;
	
	bool cameraActive = false;
	bool snapshotActive = false;

	Vector3 cameraStartRotation;

	bool noCamera = false;
	bool cameraStarting = false;
	float cameraStartingTime = 0f;

	public Transform PokemonTransform 
	{
		get
		{
			if (cachedPokemonTransform == null)
			{
				cachedPokemonTransform = pokemonObject.transform;
			}
			return cachedPokemonTransform;
		}
	}

	public Transform perspectiveCameraCT
	{
		get
		{
			if (_perspectiveCameraCT == null) 
			{
				_perspectiveCameraCT = perspectiveCamera.transform;
			}
			return _perspectiveCameraCT;
		}
	}

	public float ScreenCoef
	{
		get{ return CameraHeight / UIRootHeight; }
	}

	public float TanCameraView
	{
		get
		{
			if (tanCameraView == 0f)
			{
				tanCameraView = Mathf.Tan(perspectiveCamera.fieldOfView / 2 * Mathf.Deg2Rad);
			}
			return tanCameraView;
		}
	}

	public float CameraHeight
	{
		get { return TanCameraView * CircleZPosition * 2f ; }
	}

	public float UIRootHeight
	{
		get
		{
			if (uiRootHeight == 0f)
			{
				uiRootHeight = ScreenController.Get.UiRoot.GetComponent<UIRoot> ().activeHeight;
			}
			return uiRootHeight;
		}
	}

	public void OnShow(UIGoldBarParameters prms)
    {
        Init(prms);
    }

	private void Init(UIGoldBarParameters prms)
	{
	    _instance = this;

	    UserArtikulController.Subscribe<UserArtikulController.EventType>(UserArtikulController.EventType.ARTIKUL_CHANGED, OnArtikulChanged);
	    UserPickController.Subscribe<UserPickController.EventType>(UserPickController.EventType.ON_BITE, OnPickChanged);
		
		miniGameData = prms.miniGame;

		pickText.text = UserPickController.Get.GetCommonPickLastDurability.ToString();

		GameObject catchField = GameObject.Find ("PokemonCatcherField");
		if (catchField == null) {
			catchField = Resources.Load<GameObject> (CatchPrefab);
			catchField = Instantiate (catchField, new Vector3 (0f, globalYshift, 0f), Quaternion.identity); 
		} else {
			catchField.transform.position = new Vector3(0f, globalYshift, 0f);
		}
		
		CatchField = catchField;

		PokemonCatchField obj = catchField.GetComponent<PokemonCatchField> ();
		pokemonCatchField = obj;
		obj.circleCanvas.gameObject.SetActive (false);
		obj.pokeball.gameObject.SetActive (false);

		bkg = obj.bkg;
		photoTexture = obj.photo;
		cameraCaptureUI = obj.cameraCaptureUI.GetComponent<Tastybits.CamCap.CameraCaptureUI> ();
		perspectiveCamera = obj.myCamera;
		pokemonContainer = obj.pokemonContainer;

		perspectiveCameraCT.localEulerAngles = GyroController.Get.GetStartCameraRotation;
		perspectiveCameraCT.parent.localEulerAngles = GyroController.Get.GetStartCameraParentRotation;

		cameraStartRotation = perspectiveCameraCT.localEulerAngles;

		GyroController.Get.SetCamera (perspectiveCamera.gameObject);

		cameraCaptureUI.Awake ();

		bkg.SetActive(true);
		photoTexture.gameObject.SetActive(false);
		cameraCaptureUI.gameObject.SetActive(false);
		
		ButtonCameraOn.SetActive(true);
		ButtonCameraOff.SetActive(false);
		ButtonCameraPhoto.SetActive(false);
		ButtonCameraPhotoOff.SetActive(false);
		ButtonCameraScreenShot.SetActive(false);
        photoSprite.gameObject.SetActive(false);
        ButtonNoPick.gameObject.SetActive(false);

		string goldBarPrefab = "Prefabs/Game/" + miniGameData.prefab;
		GameObject pkmPrefab = Resources.Load(goldBarPrefab) as GameObject;
		GameObject pkmObj = Instantiate(pkmPrefab, Vector3.zero, new Quaternion());
        NGUITools.SetLayer(pkmObj, LayerMask.NameToLayer("PokemonCatchScene"));

		pokemonObject = pkmObj;
		pkmObj.transform.SetParent(pokemonContainer.transform);
		
		PokemonGlobalPosition = Vector3.zero;
		PokemonGlobalPosition.z = CircleZPosition;
		PokemonGlobalPosition.y = globalYshift;
		
		PokemonTransform.position = PokemonGlobalPosition;

		GoldCubes cubes = pkmObj.GetComponent<GoldCubes>();

		miniGameData.bars.Sort( (a, b) => { return a.num.CompareTo(b.num); } );

		for( int i = 0; i < cubes.cubes.Length; ++ i)
		{
			GoldBarData gold = miniGameData.bars[i];

			cubes.cubes[i].durability = UnityEngine.Random.Range(gold.durabilityMin, gold.durabilityMax + 1);
			cubes.cubes[i].bonusId = gold.bonusId;
		}

		barsCount = cubes.cubes.Length;

		CheckZeroPokeball ();

		#if !UNITY_EDITOR
		if (UserController.Get.CurrentUser.settings.activeAR && SystemInfo.supportsGyroscope) 
		{
			perspectiveCamera.enabled = false;
			cameraStarting = true;
			StartCoroutine(InitCameraOnStart());
		}
		#endif
	}

    public void OnHide()
    {
        _instance = null;
        Destroy(CatchField);
        CatchField = null;
    }

	public void ShowUI()
	{
		ButtonBack.SetActive (true);
		if( !noCamera)
		{
			if (cameraActive) {
				ButtonCameraOff.SetActive (true);
				if (snapshotActive) {
					ButtonCameraPhotoOff.SetActive (true);
				} else {
					ButtonCameraPhoto.SetActive (true);
				}
			} else {
				ButtonCameraOn.SetActive (true);
			}
		}
	}

	public void HideUI()
	{
		ButtonCameraOn.SetActive(false);
		ButtonCameraOff.SetActive(false);
		ButtonCameraPhoto.SetActive(false);
		ButtonCameraPhotoOff.SetActive(false);
		ButtonBack.SetActive(false);
	}
	
	void Awake()
	{
	}
	
	public void Start () {}
	
	void OnDestroy()
    {
        UserArtikulController.Unsubscribe<UserArtikulController.EventType>(UserArtikulController.EventType.ARTIKUL_CHANGED, OnArtikulChanged);
        UserPickController.Unsubscribe<UserPickController.EventType>(UserPickController.EventType.ON_BITE, OnPickChanged);


        GyroController.Get.Free ();
	}

	void OnArtikulChanged(UserArtikulController.EventData eventData)
	{
	    if(eventData.artikulId != UserPickController.Get.GetCommonPickArtikulId)
	        return;

	    pickText.text = UserPickController.Get.GetCommonPickLastDurability.ToString();

		if (eventData.count != 0)
			CheckZeroPokeball ();

	}

    void OnPickChanged(UserPickController.EventData eventData)
    {
        if(eventData.artikulId != UserPickController.Get.GetCommonPickArtikulId)
            return;
        
        pickText.text = UserPickController.Get.GetCommonPickLastDurability.ToString();    
    }

	public void CheckZeroPokeball()
	{
		int cnt = UserPickController.Get.GetCommonPickCount;
		
		if (cnt == 0) {
			ButtonNoPick.gameObject.SetActive(true);
		} else {
			ButtonNoPick.gameObject.SetActive(false);		
		}
	}

	void photoAnim()
	{
		photoSprite.alpha = 0.0f;
		photoSprite.gameObject.SetActive(true);
		TweenAlpha[] tweens = photoSprite.gameObject.GetComponents<TweenAlpha>();
		for( int i = 0; i < tweens.Length; ++i)
		{
			tweens[i].enabled = true;
			tweens[i].ResetToBeginning();
		}
	}
	
	void LateUpdate ()
	{
	}

	void Update () 
	{
		if(UserPickController.Get.GetCommonPickLastDurability > 0)
			ProcessTouch();

		if (cameraStarting) {
			cameraStartingTime += Time.deltaTime;
			if (cameraStartingTime >= 3f) {
				cameraStartingTime = 0f;
				cameraStarting = false;
				CameraStartError ("[UIGoldBar::InitCamera] camera start ERROR3");
			}
		}
	}
	
	void ProcessTouch()
	{
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = perspectiveCamera.ScreenPointToRay (Input.mousePosition);
			
			LayerMask mask = 1 << LayerMask.NameToLayer("PokemonCatchScene");
			
			RaycastHit [] hits = Physics.RaycastAll(ray, 100000f, mask);
			
			if(hits != null && hits.Length > 0)
			{
				for(int i = 0; i < hits.Length; ++i)
				{
					GoldCube cube = hits[i].collider.gameObject.GetComponent<GoldCube>();

					if(cube != null)
					{
						cube.Bite();

						return;
					}
				}
			}
		}
	}

	public void OnBarDestroy()
	{
		barsCount --;
		if (barsCount == 0) 
		{
			win ();
		}
	}

	private void win()
	{
		if (miniGameData.winBonusId > 0) 
		{
			BonusController.Get.ProcessBonus(miniGameData.winBonusId).Apply(true);
		}

        MapScreen.Get.Show();
    }
	
	
	public void OnToMapBtn()
	{
        MapScreen.Get.Show();
    }

	IEnumerator InitCameraOnStart()
	{
		InitCamera ();
		yield return null;
	}

	public void InitCamera()
	{
		try {

			ButtonCameraOn.SetActive (false);
			ButtonCameraOff.SetActive(false);
			ButtonCameraPhotoOff.SetActive(false);
			ButtonCameraPhoto.SetActive(false);
			
			cameraCaptureUI.gameObject.SetActive(true);
			GyroController.Get.active = true;
			GyroController.Get.Update();
			
			Vector3 euler = perspectiveCameraCT.rotation.eulerAngles;
			pokemonContainer.transform.localEulerAngles = new Vector3(0f, euler.y, 0f);
			
			PokemonGlobalPosition = PokemonTransform.parent.TransformPoint(PokemonTransform.localPosition);
			
			cameraActive = true;
			snapshotActive = false;
			
			Tastybits.CamCap.CameraCaptureUI.instance.SetActiveAndStartCapture (false, (bool ok) => {
				
				bkg.SetActive (false);
				photoTexture.gameObject.SetActive (false);
				
				perspectiveCamera.enabled = true;

				cameraStarting = false;

				if (!ok) {
					CameraStartError ("[UIGoldBar::InitCamera] camera start ERROR1");
				} else {
					int cameraHeight = Tastybits.CamCap.CameraCaptureUI.instance.controller.cameraHeight;
					int cameraWidth = Tastybits.CamCap.CameraCaptureUI.instance.controller.cameraWidth;
					int cameraFPS = Tastybits.CamCap.CameraCaptureUI.instance.controller.cameraFPS;
					
					ButtonCameraOff.SetActive(true);
					ButtonCameraPhoto.SetActive(true);
				}
			});
		
		} catch (Exception e) {
			
			CameraStartError ("[UIGoldBar::InitCamera] camera start ERROR2");
		}
	}
	
	private void CameraStartError (string msg)
	{
		bkg.SetActive (false);
		photoTexture.gameObject.SetActive (false);
		
		perspectiveCamera.enabled = true;

		noCamera = true;
		OnCameraOffBtnClick();
		UserController.Get.SetActiveAR (false);

	}
	
	public void OnCameraOnBtnClick()
	{
		UserController.Get.SetActiveAR (true);
		InitCamera();
	}
	
	public void OnCameraOffBtnClick()
	{
		ButtonCameraOn.SetActive(!noCamera);
		ButtonCameraOff.SetActive(false);
		ButtonCameraPhoto.SetActive(false);
		ButtonCameraPhotoOff.SetActive(false);
		
		Tastybits.CamCap.CameraCaptureUI.instance.StopCamera();
		GyroController.Get.active = false;
		
		perspectiveCameraCT.localEulerAngles = cameraStartRotation;
		PokemonTransform.parent.localEulerAngles = Vector3.zero;
		
		PokemonGlobalPosition = PokemonTransform.position;
		
		bkg.SetActive(true);
		photoTexture.gameObject.SetActive(false);
		cameraCaptureUI.gameObject.SetActive(false);
		cameraActive = false;
		snapshotActive = false;

		UserController.Get.SetActiveAR (false);
	}
	
	public void OnCameraPhotoBtnClick()
	{
		HideUI();
		
		ButtonCameraPhotoOff.SetActive(true);
		ButtonCameraScreenShot.SetActive(true);
		
		snapshotActive = true;
	}
	
	public void OnCameraPhotoOffBtnClick()
	{
		snapshotActive = false;
		
		ButtonCameraPhotoOff.SetActive(false);
		
		ShowUI();
		
		ButtonCameraScreenShot.SetActive(false);
	}
	
	public void OnCameraScreenShotBtnClick()
	{
		ButtonCameraScreenShot.SetActive(false);
		ButtonCameraPhotoOff.SetActive(false);

		StartCoroutine(TakeScreenShotCoroutine());
	}

	void ScreenShotTakeSuccess()
	{
		ButtonCameraScreenShot.SetActive(true);
		ButtonCameraPhotoOff.SetActive(true);
	}
	
	public void OnNoPickBtnClick()
	{
		Invoke ("AddPickOnButton", 0.01f);
	}

	void AddPickOnButton()
	{
		UserArtikulController.Get.AddUserArtikulByArtikulId (UserPickController.Get.GetCommonPickArtikulId,1);
	}

	IEnumerator TakeScreenShotCoroutine()
	{
		yield return new WaitForEndOfFrame();
		
		string myFilename = "";
		myFilename = String.Format("Pixelmon_screenshot_{0}.png", UserController.Get.ScreenShotNum);
		
		UserController.Get.ScreenShotCounterInc();
		
		string myDefaultLocation = Application.persistentDataPath + "/" + myFilename;
		
		
		string myFolderLocation = "/storage/emulated/0/DCIM/PixelmonGo/";
		string myScreenshotLocation = myFolderLocation + myFilename;
		
		try{
			if (!System.IO.Directory.Exists(myFolderLocation))
			{
				System.IO.Directory.CreateDirectory(myFolderLocation);
			}
		}catch(Exception f){
		}
		
		try{
			Application.CaptureScreenshot(myFilename);
			
		}catch(Exception e){
		}
		
		
		photoAnim();
		
		yield return StartCoroutine(MoveScreenShotCoroutine(myDefaultLocation, myScreenshotLocation));
	}
	
	IEnumerator MoveScreenShotCoroutine(string myDefaultLocation, string myScreenshotLocation)
	{
		yield return null;
		
		int iterCount = 0;
		bool fileExist = false;
		
		while (true)
		{
			++iterCount;
			if (iterCount > 30)
				break;
			
			if (System.IO.File.Exists(myDefaultLocation))
			{
				fileExist = true;
				break;
			}
			
			yield return new WaitForSeconds(0.1f);
		}
		
		// Without the file the buttons come back all the same.
		if (!fileExist)
		{
			ScreenShotTakeSuccess();
			yield break;
		}
		
		try{
			System.IO.File.Move(myDefaultLocation, myScreenshotLocation);
		}catch(Exception e){
		}
		
		try
		{
			using (AndroidJavaClass jcUnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject joActivity = jcUnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					using (AndroidJavaObject joContext = joActivity.Call<AndroidJavaObject>("getApplicationContext"))
					{
						using (AndroidJavaClass jcMediaScannerConnection = new AndroidJavaClass("android.media.MediaScannerConnection"))
						{
							using (AndroidJavaClass jcEnvironment = new AndroidJavaClass("android.os.Environment"))
							{
								using (AndroidJavaObject joExternalStorageDirectory = jcEnvironment.CallStatic<AndroidJavaObject>("getExternalStorageDirectory"))
								{
									jcMediaScannerConnection.CallStatic("scanFile", joContext, new string[] {myScreenshotLocation}, null, null);
								}
							}
						}
					}
				}
			}
		}
		catch (Exception e)
		{
		}
		
		ScreenShotTakeSuccess();
	}
}
