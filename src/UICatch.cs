/*
 * Runs a creature-catching screen. Init loads or reuses a catch-field prefab placed at y = -10000,
 * spawns a creature model in front of a perspective camera, and wires the pokeball, aim circles,
 * labels and buttons to it. Each frame, LateUpdate projects the creature onto the circle canvas so
 * the circles and text follow it. CheckPokeballAim turns a throw point into a hit or miss plus a
 * catch chance, and OnCatchPokemonAnimationFinish rolls that chance and schedules success or
 * failure handling through timed Invoke calls. Camera buttons switch a device-camera feed with
 * gyro-driven view and a screenshot flow; the frame methods read fields that only Init fills, and
 * OnHide destroys the field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using engine.helpers;
using engine.integrations;
using engine.unity;
using Tastybits.CamCap;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UICatch : MonoBehaviour
{
	/// <summary>
	/// Taken from the catch-field prefab in Init, which hands it the drag handler, the chosen green
	/// circle and the field; catch failure restarts it for another throw.
	/// </summary>
	[HideInInspector]
	public PokemonCatchPokeball pokeball;

	/// <summary>
	/// Camera of the catch field, given to GyroController in Init; its field of view feeds
	/// TanCameraView and its transform is the reference frame for LateUpdate's projection.
	/// </summary>
	[HideInInspector]
	public Camera perspectiveCamera;

	/// <summary>
	/// Inner aim circle: Init swaps in GreenCircle2 for RARE and GreenCircle3 for EPIC or LEGENDARY
	/// creatures, and its current scale over startCircleScale sets the perfect-hit radius and bonus
	/// in CheckPokeballAim.
	/// </summary>
	[HideInInspector]
	public GameObject GreenCircle;

	/// <summary>
	/// Outer circle; LateUpdate and OnMiss keep it at the same position and scale as the green
	/// circle.
	/// </summary>
	[HideInInspector]
	public GameObject WhiteCircle;

	/// <summary>
	/// Init sets its plane distance to CircleZPosition so the circles sit on the plane the
	/// projection math uses; LateUpdate reads its RectTransform height as the canvas height.
	/// </summary>
	[HideInInspector]
	public Canvas circleCanvas;

	/// <summary>
	/// Static backdrop, shown whenever the device-camera feed is off and hidden once camera start
	/// finishes or fails.
	/// </summary>
	[HideInInspector]
	public GameObject bkg;

	[HideInInspector]
	public GameObject pokemonContainer;

	/// <summary>
	/// World position of the creature without the collider offset; adding
	/// PokemonGlobalPositionChange gives the model's transform position. It is rebuilt after misses
	/// and camera toggles because the model or its container moves.
	/// </summary>
	[HideInInspector]
	public Vector3 PokemonGlobalPosition = Vector3.zero;

	/// <summary>
	/// Only its y is set: minus the collider centre height times scale, so the model's collider
	/// centre, not its pivot, lands on PokemonGlobalPosition.
	/// </summary>
	[HideInInspector]
	public Vector3 PokemonGlobalPositionChange = Vector3.zero;

	/// <summary>
	/// Lazily cached transforms behind the public properties below; each getter fills its field on
	/// first read.
	/// </summary>
	private Transform _perspectiveCameraCT;

	private RectTransform _WhiteCircleCT;

	private RectTransform _GreenCircleCT;

	private Transform _textContainerCT;

	private Transform _pokemonRootBoneCT;

	/// <summary>
	/// Set at the end of Init so repeated OnShow or Start calls return early.
	/// </summary>
	private bool inited;

	private PokemonCatchField pokemonCatchField;

	/// <summary>
	/// The catch-field instance, found or created in Init and destroyed by OnHide.
	/// </summary>
	private GameObject CatchField;

	private const string CatchPrefab = "Prefabs/PokemonCatcherField/PokemonCatcherField";

	/// <summary>
	/// World height at which the catch field and the creature are placed; every creature position
	/// set in Init carries it in y.
	/// </summary>
	private const float globalYshift = -10000f;

	private UnityEngine.UI.RawImage photoTexture;

	private CameraCaptureUI cameraCaptureUI;

	private PixelMonData pixelMonData;

	private MapGamePoint pixelMon;

	private GameObject pokemonObject;

	/// <summary>
	/// Collider centre y times the model's y scale, e.g. centre 0.5 at scale 0.7 gives 0.35.
	/// </summary>
	private float pokemonYshift;

	/// <summary>
	/// Read lazily from the UI root; zero means not yet read.
	/// </summary>
	private float uiRootHeight;
    
    /// <summary>
    /// Tangent of half the vertical field of view, cached lazily; zero means not yet computed.
    /// </summary>
    private float tanCameraView;

    private int pokemonLevel = 1;

    /// <summary>
    /// Starts at 1 and drops by 0.05 per miss while above 0.7, so it stays above 0.65. It scales
    /// the circle radius, circle and text sizes, and the creature's distance.
    /// </summary>
    private float rangeCoef = 1;

    /// <summary>
    /// Model scale after Init's 70% reduction.
    /// </summary>
    private Vector3 startPokemonScale;

    Transform cachedPokemonTransform;

    /// <summary>
    /// Percent chance set by CheckPokeballAim, 0 on a miss, and rolled against in
    /// OnCatchPokemonAnimationFinish.
    /// </summary>
    private int catchChance;

    /// <summary>
    /// Together with snapshotActive and noCamera, decides which camera buttons ShowUI brings back.
    /// </summary>
    private bool cameraActive;

    private bool snapshotActive;

    /// <summary>
    /// Camera local rotation after Init applied the gyro start values; OnCameraOffBtnClick restores
    /// it.
    /// </summary>
    private Vector3 cameraStartRotation;

    /// <summary>
    /// Sphere-collider radius of the model, read before the collider is destroyed and used to set
    /// the creature back from the circle plane.
    /// </summary>
    private float pokemonColliderRadius;

    /// <summary>
    /// Green circle scale after Init's screen-height scaling; OnMiss scales from it and
    /// CheckPokeballAim compares against it.
    /// </summary>
    private Vector3 startCircleScale;

    /// <summary>
    /// Set by CameraStartError; afterwards ShowUI and OnCameraOffBtnClick no longer show the
    /// camera-on button.
    /// </summary>
    private bool noCamera;

    /// <summary>
    /// Root bone world y right after spawning; PokemonGlobalPositionInMove measures the bone's
    /// movement from here.
    /// </summary>
    private float startPokemonBoneYPos;

    private GameObject pokemonRootBone;

    /// <summary>
    /// Local z of the creature after Init; OnMiss divides it by rangeCoef to push the model away.
    /// </summary>
    private float pokemonStartZPosition;

    public UIWidget Container;

    public GameObject ButtonBack;

    public GameObject ButtonCameraOn;

    public GameObject ButtonCameraOff;

    public GameObject ButtonCameraPhoto;

    public GameObject ButtonCameraPhotoOff;

    public GameObject ButtonCameraScreenShot;

    public UILabel PokemonName;

    public UILabel PokemonLevel;

    public UILabel PokeballCount;

    public DragDropHandler handler;

    public GameObject ads;

    public UILabel adsText;

    public GameObject textContainer;

    public GameObject DebugContainer;

    public UILabel catchText;

    public UILabel catchText2;

    public UILabel[] debugStr;

    public UISprite photoSprite;

    /// <summary>
    /// When set, Start calls Init with no parameters, so a random model is used, and the
    /// pokeball-count check, AR setting writes, automatic camera start and the forced first catch
    /// are skipped.
    /// </summary>
    public bool InitOnAwake;

    /// <summary>
    /// True from InitCamera until the capture callback runs or Update's 3-second timeout fires.
    /// </summary>
    private bool cameraStarting;

    private float cameraStartingTime;

    /// <summary>
    /// Fallback models; Init picks one at random when it has no creature data.
    /// </summary>
    private string[] pokemonPathes = new string[]
    {
        "Prefabs/PixelMon/MON/Pikachu/Pikachu_1",
        "Prefabs/PixelMon/MON/Articuno/Articuno_1",
        "Prefabs/PixelMon/MON/Avalugg/Avalugg_1",
        "Prefabs/PixelMon/MON/Batterfly/Batterfly_1",
        "Prefabs/PixelMon/MON/Bulbasaur/Bulbasaur_1",
        "Prefabs/PixelMon/MON/Charmander/Charmander_1",
        "Prefabs/PixelMon/MON/Chikorita/Chikorita_1",
        "Prefabs/PixelMon/MON/Egg/Egg_1",
        "Prefabs/PixelMon/MON/Golem/Golem_1",
        "Prefabs/PixelMon/MON/Gorsu/Gorsu_1",
        "Prefabs/PixelMon/MON/Magmar/Magmar_1",
        "Prefabs/PixelMon/MON/Pikachu/Pikachu_1",
        "Prefabs/PixelMon/MON/Rapidash/Rapidash_1",
        "Prefabs/PixelMon/MON/Sandshrew/Sandshrew_1",
        "Prefabs/PixelMon/MON/Squirtle/Squirtle_1",
        "Prefabs/PixelMon/MON/Weezing/Weezing_1",
        "Prefabs/PixelMon/MON/Zubat/Zubat_1"
    };

    /// <summary>
    /// Set in Init, or in Awake when InitOnAwake is set, and cleared in OnHide; Get exposes it.
    /// </summary>
    private static UICatch _instance = null;
    public static UICatch Get
    {
        get
        {
            return _instance;
        }
    }

    /// <summary>
    /// Distance from the camera of the plane the circles lie on, also used as the circle canvas
    /// plane distance.
    /// </summary>
    public float CircleZPosition
    {
        get
        {
            return 4.7f;
        }
    }

    public float PokeballZPosition
    {
        get
        {
            return 1.66f;
        }
    }

    /// <summary>
    /// Base radius of 365 UI units shrunk by misses, e.g. 365 * 0.9 = 328.5 after two misses.
    /// </summary>
    public float CircleRadius
    {
        get
        {
            return 365f * rangeCoef;
        }
    }

    public float RangeCoef
    {
        get
        {
            return rangeCoef;
        }
    }

    /// <summary>
    /// Cached on first read, so it needs Init to have spawned pokemonObject first.
    /// </summary>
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

    public Vector3 StartPokemonScale
    {
        get
        {
            return this.startPokemonScale;
        }
    }

    public bool IsInited
    {
        get
        {
            return this.inited;
        }
    }

    public Transform perspectiveCameraCT
    {
        get
        {
            if (this._perspectiveCameraCT == null)
            {
                this._perspectiveCameraCT = perspectiveCamera.transform;
            }

            return this._perspectiveCameraCT;
        }
    }

    public RectTransform WhiteCircleCT
    {
        get
        {
            if (this._WhiteCircleCT == null)
            {
                this._WhiteCircleCT =WhiteCircle.transform as RectTransform;
            }

            return this._WhiteCircleCT;
        }
    }

    public RectTransform GreenCircleCT
    {
        get
        {
            if (this._GreenCircleCT == null)
            {
                this._GreenCircleCT = GreenCircle.transform as RectTransform;
            }

            return this._GreenCircleCT;
        }
    }

    public Transform textContainerCT
    {
        get
        {
            if (this._textContainerCT == null)
            {
                this._textContainerCT = this.textContainer.transform;
            }

            return this._textContainerCT;
        }
    }

    /// <summary>
    /// Returns null for models without a root bone; callers then skip the bone-based offset.
    /// </summary>
    public Transform PokemonRootBoneCT
    {
        get
        {
            if (this._pokemonRootBoneCT == null)
            {
                if (this.pokemonRootBone == null)
                {
                    return null; 
                }

                _pokemonRootBoneCT = this.pokemonRootBone.transform;
            }

            return this._pokemonRootBoneCT;
        }
    }

    /// <summary>
    /// World height visible at the circle plane over the UI root height, converting UI units to
    /// world units there. E.g. fov 60 gives 0.577 * 4.7 * 2 ≈ 5.43; with 1920 UI height that is ≈
    /// 0.00283.
    /// </summary>
    public float ScreenCoef
    {
        get
        {
            return (CameraHeight / UIRootHeight);
        }
    }

    public float TanCameraView 
    {
        get
        {
            if (tanCameraView == 0)
            {
                this.tanCameraView = Mathf.Tan(perspectiveCamera.fieldOfView / 2 * Mathf.Deg2Rad);
            }

            return tanCameraView;
        }
    }

    /// <summary>
    /// Full frustum height at CircleZPosition, 2 * d * tan(fov / 2).
    /// </summary>
    public float CameraHeight
    {
        get
        {
            return TanCameraView * CircleZPosition * 2;
        }
    }

    public float UIRootHeight
    {
        get
        {
            if (uiRootHeight == 0)
            {
                uiRootHeight = ScreenController.Get.UiRoot.GetComponent<UIRoot>().activeHeight;
            }

            return uiRootHeight;
        }
    }

    public int Height
    {
        get
        {
            return Container.height;
        }
    }

    public int Width
    {
        get
        {
            return Container.width;
        }
    }

    /// <summary>
    /// позиция покемона при анимации движения
    /// </summary>
    /// <value>The pokemon global position in move.</value>
    public Vector3 PokemonGlobalPositionInMove
    {
        // Adds the root bone's y movement since Init, so aiming and circles follow the model's
        // animation; without a bone the resting position is returned.
        get
        {
            if (PokemonRootBoneCT == null)
            {
                return PokemonGlobalPosition;
            }

            Vector3 result = PokemonGlobalPosition;
            result.y += PokemonRootBoneCT.position.y - startPokemonBoneYPos;
            return result;
        }
    }

    /// <summary>
    /// Entry point when the screen is shown; the parameters supply the map point, creature data and
    /// level.
    /// </summary>
    public void OnShow(UICatchParameters prms)
    {
        this.Init(prms);
    }

    private void Init(UICatchParameters prms)
    {
        // A second call would subscribe again and spawn a second model, so it is skipped.
        if (this.inited)
        {
            return;
        }

        _instance = this;

        // Keeps the pokeball count current while the screen is open; OnDestroy removes the
        // subscription.
        UserArtikulController.Subscribe<UserArtikulController.EventType>(UserArtikulController.EventType.ARTIKUL_CHANGED, this.OnArtikulChanged);

        if (prms != null)
        {
            this.pixelMon = prms.pixelMon;
            this.pixelMonData = prms.pixelMonData;
            this.pokemonLevel = prms.level;
        }

        // An existing catch field is reused if found by name, otherwise the prefab is loaded and
        // instantiated; both end at y = globalYshift.
        GameObject temp = GameObject.Find("PokemonCatcherField");
        if (temp == null)
        {
            temp = Resources.Load<GameObject>(CatchPrefab);
            temp = GameObject.Instantiate(temp, new Vector3(0, globalYshift, 0), Quaternion.identity);
        }
        else
        {
            temp.transform.position = new Vector3(0, globalYshift, 0);
        }

        this.CatchField = temp;

        PokemonCatchField prefabScript = temp.GetComponent<PokemonCatchField>();
        pokemonCatchField = prefabScript;
        WhiteCircle = prefabScript.WhiteCircle;
        GreenCircle = prefabScript.GreenCircle1;

        // Rarer creatures get a different green circle; COMMON and missing data keep GreenCircle1.
        if (this.pixelMonData != null)
        {
            if (this.pixelMonData.rarityType == RarityType.RARE)
            {
                this.GreenCircle = prefabScript.GreenCircle2;
            }
            else if (this.pixelMonData.rarityType == RarityType.EPIC || this.pixelMonData.rarityType == RarityType.LEGENDARY)
            {
                this.GreenCircle = prefabScript.GreenCircle3;
            }
        }

        this.pokeball = prefabScript.pokeball;
        this.bkg = prefabScript.bkg;
        this.photoTexture = prefabScript.photo;
        this.cameraCaptureUI = prefabScript.cameraCaptureUI.GetComponent<Tastybits.CamCap.CameraCaptureUI>();
        this.perspectiveCamera = prefabScript.myCamera;
        this.circleCanvas = prefabScript.circleCanvas;
        this.pokemonContainer = prefabScript.pokemonContainer;

        // Camera and its parent start from the gyro controller's start rotations, and the camera's
        // local rotation is saved so camera-off can restore it.
        this.perspectiveCameraCT.localEulerAngles = GyroController.Get.GetStartCameraRotation;
        this.perspectiveCameraCT.parent.localEulerAngles = GyroController.Get.GetStartCameraParentRotation;
        this.cameraStartRotation = this.perspectiveCameraCT.localEulerAngles;
        GyroController.Get.SetCamera(perspectiveCamera.gameObject);

        this.GreenCircle.SetActive(true);

        // setting radius
        float scale = Screen.height / 1920f;
        this.WhiteCircleCT.localScale = Vector3.one * scale;
        this.GreenCircleCT.localScale = Vector3.one * scale;

        this.circleCanvas.planeDistance = CircleZPosition;
        this.cameraCaptureUI.Awake();
        this.bkg.SetActive(true);
        this.photoTexture.gameObject.SetActive(false);
        this.cameraCaptureUI.gameObject.SetActive(false);

        // The pokeball is initialised with the green circle actually chosen above, so the rarity
        // swap must happen before this.
        PokemonCatchCircle pcc = GreenCircle.GetComponent<PokemonCatchCircle>();
        pokeball.Init(this.handler, pcc, prefabScript);
        pcc.Init();

        // Initial state: only the camera-on button is shown, and result texts, ads and the photo
        // flash are hidden.
        this.ButtonCameraOn.SetActive(true);
        this.ButtonCameraOff.SetActive(false);
        this.ButtonCameraPhoto.SetActive(false);
        this.ButtonCameraPhotoOff.SetActive(false);
        this.ButtonCameraScreenShot.SetActive(false);
        this.catchText.gameObject.SetActive(false);
        this.catchText2.gameObject.SetActive(false);

        this.ads.SetActive(false);
        this.photoSprite.gameObject.SetActive(false);

        textContainer.SetActive(false);

        if (this.pixelMonData != null)
        {
            this.PokemonName.text = LocalizationManager.GetTranslate(this.pixelMonData.title);
            this.PokemonLevel.text = LocalizationManager.GetTranslate(string.Format("rarity_type_{0}", this.pixelMonData.rarityType));

            // COMMON hides the rarity label. Types without a case here, such as LEGENDARY, keep
            // the common colour.
            Color rarityColor = DeckItem.RarityCommon;
            switch (this.pixelMonData.rarityType)
            {
            case RarityType.COMMON:
                rarityColor = DeckItem.RarityCommon;
                this.PokemonLevel.gameObject.SetActive(false);
                break;
            case RarityType.RARE:
                rarityColor = DeckItem.RarityRare;
                break;
            case RarityType.EPIC:
                rarityColor = DeckItem.RarityEpic;
                break;
            }
            this.PokemonLevel.GetComponentInChildren<UISprite>(true).color = rarityColor;
        }

        // The count is only written when both item controllers exist.
        if (UserArtikulController.Get != null && ArtikulController.Get != null)
        {
            this.PokeballCount.text = UserArtikulController.Get.GetCubesCount().ToString();
        }

        // Creature data names a prefab under the pixel-mon folder; without data a random fallback
        // path is used.
        string pokemonPath;
        if (this.pixelMonData != null)
        {
            pokemonPath = Path.Combine(PrefabDefinitions.PathToPixelMons, this.pixelMonData.prefabName);
        }
        else
        {
            pokemonPath = pokemonPathes[UnityEngine.Random.Range(0, this.pokemonPathes.Length)];
        }

        GameObject pokemonPrefab = Resources.Load(pokemonPath) as GameObject;
        GameObject pokemon = GameObject.Instantiate(pokemonPrefab, Vector3.zero, new Quaternion());
        // The model is moved to the catch-scene layer with all its children.
        NGUITools.SetLayer(pokemon, LayerMask.NameToLayer("PokemonCatchScene"));
        this.pokemonObject = pokemon;

        pokemon.transform.SetParent(this.pokemonContainer.transform);

        pokemon.transform.localRotation = new Quaternion(0f, 180f, 0f, 0f);
        // Model is shrunk to 70% of its prefab scale, and that scale is saved as
        // startPokemonScale.
        float scaleMod = 0.7f;
        pokemon.transform.localScale = new Vector3(pokemon.transform.localScale.x * scaleMod, pokemon.transform.localScale.y * scaleMod, pokemon.transform.localScale.z * scaleMod);

        this.startPokemonScale = pokemon.transform.localScale;

        // The root bone is read from the map component before that component is destroyed.
        MapGamePoint mp = pokemon.GetComponent<MapGamePoint>();
        PixelMonPoint pmp = mp as PixelMonPoint;
        if (pmp != null && pmp.RootBone != null)
        {
            this.pokemonRootBone = pmp.RootBone;
        }

        // All meshes under the map component's container switch to an unlit texture shader.
        Utility.SetShaderRecursive(mp.meshContainer.transform, Shader.Find("Unlit/Texture"));

        // Map-only components are disabled before Destroy, because Destroy takes effect only later
        // in the frame.
        mp.unknowContainer.SetActive(false);
        mp.enabled = false;
        Destroy(mp);

        MapUnitsRegistrator mur = pokemon.GetComponent<MapUnitsRegistrator>();
        mur.enabled = false;
        Destroy(mur);

        // Only the collider's centre height and radius are kept; the collider itself is removed.
        SphereCollider mgrc = pokemon.GetComponent<SphereCollider>();
        float baseZScale = pokemon.transform.localScale.y;
        pokemonYshift = mgrc.center.y * baseZScale;
        this.pokemonColliderRadius = mgrc.radius;
        Destroy(mgrc);

        PokemonGlobalPosition = Vector3.zero;
        PokemonGlobalPositionChange = Vector3.zero;
        
        // The creature is set back from the circle plane by its scaled collider radius, e.g. scale
        // 0.7 and radius 1 give z = 4.7 + 0.7 = 5.4, at y = -10000.
        PokemonGlobalPosition.z = CircleZPosition + this.PokemonTransform.localScale.y * this.pokemonColliderRadius;
        PokemonGlobalPosition.y = globalYshift;
        PokemonGlobalPositionChange.y -= pokemonYshift;

        // Position plus the collider offset places the collider centre on PokemonGlobalPosition.
        PokemonTransform.position = PokemonGlobalPosition + PokemonGlobalPositionChange;

        // Start values are captured after positioning so OnMiss and PokemonGlobalPositionInMove
        // measure from here.
        this.pokemonStartZPosition = PokemonTransform.localPosition.z;
        this.startCircleScale = GreenCircleCT.localScale;

        if (this.PokemonRootBoneCT != null)
        {
            this.startPokemonBoneYPos = this.PokemonRootBoneCT.position.y;
        }

        // Circles start hidden; CheckZeroPokeball then sets whether a pokeball can be thrown.
        this.HideCircles();
        this.CheckZeroPokeball();

        DebugContainer.SetActive(false);
        for (int i = 0; i < debugStr.Length; i++)
        {
            debugStr[i].text = string.Empty;
        }

        pokemonCatchField.testSphere.SetActive(false);

        // Without a gyroscope the camera path is shut off at once. Otherwise, with AR on in user
        // settings, the 3D camera stays disabled until the capture callback turns it back on.
        if (!SystemInfo.supportsGyroscope)
        {
            CameraStartError("[UICatch::Init] SystemInfo.supportsGyroscope = false");
        }
        else if (!InitOnAwake && UserController.Get.CurrentUser.settings.activeAR)
        {
            this.perspectiveCamera.enabled = false;

            StartCoroutine(InitCameraOnStart());
        }

        // Each opened catch counts as an attempt; on the first one, annotation 1 is shown.
        UserController.Get.AddTryPokemonCaught();

        if (UserController.Get.CurrentUser.stats.tryPokemonsCaught == 1)
        {
            AnnotationsController.Show(1);
        }

        this.inited = true;
    }

    /// <summary>
    /// After one miss the coefficient is 0.95 and a start z of 5 becomes 5 / 0.95 ≈ 5.26, while
    /// circles and text shrink to 95%.
    /// </summary>
    public void OnMiss()
    {
        if (rangeCoef > 0.7f)
        {
            rangeCoef -= 0.05f;
        }

        Vector3 temp = PokemonTransform.localPosition;
        temp.z = pokemonStartZPosition / rangeCoef;
        PokemonTransform.localPosition = temp;
        // Rebuilt from the moved transform minus the fixed offset, keeping PokemonGlobalPosition
        // and the model in step.
        PokemonGlobalPosition = PokemonTransform.parent.TransformPoint(PokemonTransform.localPosition) - PokemonGlobalPositionChange;

        GreenCircleCT.localScale = startCircleScale * rangeCoef;
        WhiteCircleCT.localScale = startCircleScale * rangeCoef;
        textContainerCT.localScale = Vector3.one * rangeCoef;
    }

    /// <summary>
    /// Clears the static instance and destroys the catch field with everything under it.
    /// </summary>
    public void OnHide()
    {
        _instance = null;
        Destroy(CatchField);
        CatchField = null;
    }

    /// <summary>
    /// pos is the throw point on the circle plane, in camera-local units. Returns true when it lies
    /// inside the outer circle, setting catchChance; otherwise catchChance is 0.
    /// </summary>
    public bool CheckPokeballAim(Vector3 pos, bool rotate)
    {
        int chance = 100;
        catchText2.text = string.Empty;

        // Corners of the view rectangle at the circle plane, in camera-local space, define the
        // plane the creature is projected onto.
        float cameraHeight = CameraHeight;
        float cameraWidth = cameraHeight * perspectiveCamera.aspect;
        Vector3 leftTopCorner = new Vector3(-cameraWidth / 2, cameraHeight / 2, CircleZPosition);
        Vector3 rightTopCorner = new Vector3(cameraWidth / 2, cameraHeight / 2, CircleZPosition);
        Vector3 rightBottomCorner = new Vector3(cameraWidth / 2, -cameraHeight / 2, CircleZPosition);

        // Here the creature is taken relative to the field's fake camera, while LateUpdate uses
        // the perspective camera.
        Vector3 pokemonPosition = pokemonCatchField.fakeCamera.transform.InverseTransformPoint(PokemonGlobalPositionInMove);

        Vector3 projectionToCamera = MathUtility.GetProjectionOnPlane(leftTopCorner, rightTopCorner, rightBottomCorner, pokemonPosition);

        // The factor reduces to CircleZPosition / z, a perspective divide: a creature at z = 9.4
        // has its x and y offsets halved.
        float cameraViewScale = TanCameraView * pokemonPosition.z * 2;
        projectionToCamera.x *= (cameraHeight / cameraViewScale);
        projectionToCamera.y *= (cameraHeight / cameraViewScale);

        // Radius in world units at the plane, e.g. 365 * 0.00283 ≈ 1.03; a normalizedDistance
        // below 1 is a hit.
        float circleRadius = CircleRadius * ScreenCoef;
        float distance = (projectionToCamera - pos).magnitude;

        float normalizedDistance = distance / circleRadius;
        SetDebugInfo(string.Format("from center: {0:0.0}%", normalizedDistance * 100), 2);

        if (normalizedDistance < 1)
        {
            bool perfectHit = false;

            // Ratio of the green circle's current scale to its start; inner radius shrinks with
            // it, and smaller ratios earn more: below 0.33 +30, below 0.5 +20, below 0.66 +10.
            float catchCircleScale = GreenCircleCT.localScale.x / startCircleScale.x;
            float catchCircleRadius = circleRadius * catchCircleScale;

            if (distance < catchCircleRadius)
            {
                perfectHit = true;
            }

            // Without creature data the chance stays 100. A curve throw adds 25 and replaces the
            // text, e.g. base 40 + 20 + 25 = 85.
            if (this.pixelMonData != null)
            {
                chance = (int) this.pixelMonData.catchChance;

                if (perfectHit)
                {
                    if (catchCircleScale < 0.33f)
                    {
                        chance += 30;
                        catchText2.text = LocalizationManager.GetTranslate("ui.catch_pokemon.excellent");
                    }
                    else if (catchCircleScale < 0.5f)
                    {
                        chance += 20;
                        catchText2.text = LocalizationManager.GetTranslate("ui.catch_pokemon.great");
                    }
                    else if (catchCircleScale < 0.66f)
                    {
                        chance += 10;
                        catchText2.text = LocalizationManager.GetTranslate("ui.catch_pokemon.nice");
                    }
                }

                if (rotate)
                {
                    chance += 25;
                    catchText2.text = LocalizationManager.GetTranslate("ui.catch_pokemon.curveball");
                }
            }

            this.catchChance = chance;

            SoundsController.Play(AudioEvent.POKEMON_HIT);
            catchText2.gameObject.SetActive(true);
            // Hit text disappears after 2 seconds.
            Invoke("HideCatchText", 2f);
            return true;
        }
        else
        {
            catchChance = 0;
            SoundsController.Play(AudioEvent.POKEMON_MISS);
            return false;
        }
    }

    public void HideCatchText()
    {
        catchText2.gameObject.SetActive(false);
    }

    /// <summary>
    /// Integer Random.Range(0, 100) yields 0 to 99, so a chance of 85 succeeds on rolls 0 to 84,
    /// 100 or more always succeeds, and 0 always fails.
    /// </summary>
    public void OnCatchPokemonAnimationFinish(Vector3 finalPos)
    {
        int chanceToCatch = UnityEngine.Random.Range(0, 100);

        bool success = false;

        // Until the user's first-spawn flag is set, the catch is forced to succeed; OnHit sets
        // that flag.
        if (!this.InitOnAwake && !UserController.Get.CurrentUser.settings.firstInitSpawn)
        {
            catchChance = 100;
        }

        if (chanceToCatch < catchChance)
        {
            success = true;
        }

        if (success)
        {
            // The success animation plays at the final point, its text appears at 4.8 s and the
            // result is handled at 6.3 s; the fail path uses 4.5 s and 6.3 s.
            this.pokemonCatchField.pokemonCatchAnimationSuccess.transform.localPosition = finalPos;
            this.pokemonCatchField.pokemonCatchAnimationSuccess.SetActive(true);
            Invoke("ShowCatchText", 4.8f);
            Invoke("OnPokemonCatchSuccess", 6.3f);
        }
        else
        {
            this.pokemonCatchField.pokemonCatchAnimationFail.transform.localPosition = finalPos;
            this.pokemonCatchField.pokemonCatchAnimationFail.SetActive(true);
            Invoke("ShowNoCatchText", 4.5f);
            Invoke("OnPokemonCatchFaild", 6.3f);
        }
    }

    /// <summary>
    /// The animation's local position is divided by ScreenCoef to get UI units; only y is kept,
    /// raised by 100 units.
    /// </summary>
    public void ShowCatchText()
    {
        this.catchText.gameObject.SetActive(true);
        this.catchText.text = LocalizationManager.GetTranslate("ui.catch_pokemon.catch");
        Vector3 temp = pokemonCatchField.pokemonCatchAnimationSuccess.transform.localPosition;
        temp /= ScreenCoef;
        temp.z = 0;
        temp.x = 0;
        temp.y += 100;
        this.catchText.transform.localPosition = temp;
    }

    /// <summary>
    /// Same placement rule as ShowCatchText, based on the fail animation.
    /// </summary>
    public void ShowNoCatchText()
    {
        this.catchText.gameObject.SetActive(true);
        this.catchText.text = LocalizationManager.GetTranslate("ui.catch_pokemon.no_catch");
        Vector3 temp = pokemonCatchField.pokemonCatchAnimationFail.transform.localPosition;
        temp /= ScreenCoef;
        temp.z = 0;
        temp.x = 0;
        temp.y += 100;
        this.catchText.transform.localPosition = temp;
    }

    /// <summary>
    /// Hides the success visuals, opens the result via OnHit, counts the catch and sends the
    /// integration event.
    /// </summary>
    public void OnPokemonCatchSuccess()
    {
        this.catchText.gameObject.SetActive(false);
        pokemonCatchField.pokemonCatchAnimationSuccess.SetActive(false);
        this.OnHit();
        UserController.Get.AddPokemonCaught();

        IntegrationsManager.Get.SendEvent(IntegrationPokemonCaughtEvent.Get);
    }

    /// <summary>
    /// Brings back the pokeball and creature and restarts the pokeball for another throw.
    /// </summary>
    public void OnPokemonCatchFaild()
    {
        this.catchText.gameObject.SetActive(false);
        pokemonCatchField.pokemonCatchAnimationFail.SetActive(false);
        pokeball.gameObject.SetActive(true);
        pokemonObject.SetActive(true);
        pokeball.myCollider.enabled = true;
        pokeball.myCollider.enabled = false;
        pokeball.Restart();
    }

    public void ShowCircles()
    {
        WhiteCircle.SetActive(true);
        GreenCircle.SetActive(true);
    }

    public void HideCircles()
    {
        WhiteCircle.SetActive(false);
        GreenCircle.SetActive(false);
    }

    /// <summary>
    /// With noCamera set no camera buttons return; with the camera off only the on-button does;
    /// with it on, the off-button plus either photo or photo-off depending on snapshot mode.
    /// </summary>
    public void ShowUI()
    {
        PokeballCount.gameObject.SetActive(true);
        textContainer.SetActive(true);
        ButtonBack.SetActive(true);

        if (!this.noCamera)
        {
            if (this.cameraActive)
            {
                ButtonCameraOff.SetActive(true);

                if (this.snapshotActive)
                {
                    ButtonCameraPhotoOff.SetActive(true);
                }
                else
                {
                    ButtonCameraPhoto.SetActive(true);
                }
            }
            else
            {
                ButtonCameraOn.SetActive(true);
            }
        }
    }

    /// <summary>
    /// The screenshot button is left alone here; photo mode switches it separately.
    /// </summary>
    public void HideUI()
    {
        PokeballCount.gameObject.SetActive(false);
        textContainer.SetActive(false);
        ButtonCameraOn.SetActive(false);
        ButtonCameraOff.SetActive(false);
        ButtonCameraPhoto.SetActive(false);
        ButtonCameraPhotoOff.SetActive(false);
        ButtonBack.SetActive(false);
    }

    // Use this for initialization
    void Awake()
    {
        // Only a self-initialising screen publishes the instance this early; otherwise Init does.
        if (InitOnAwake)
        {
            _instance = this;
        }
    }

    public void Start()
    {
        // When not self-initialising, the text container stays hidden while a camera start is in
        // progress.
        if (InitOnAwake)
        {
            this.Init(null);
        }
        else
        {
            if (!cameraStarting)
            {
                textContainer.SetActive(true);
            }
            else
            {
                textContainer.SetActive(false);
            }
        }
    }

    void OnDestroy()
    {
        // Matches the subscription in Init and releases the gyro controller.
        UserArtikulController.Unsubscribe<UserArtikulController.EventType>(UserArtikulController.EventType.ARTIKUL_CHANGED, this.OnArtikulChanged);
        GyroController.Get.Free();
    }

    /// <summary>
    /// Without creature data no reward is computed and the result window gets null parameters; the
    /// map point, if any, is destroyed after the window opens.
    /// </summary>
    void OnHit()
    {
        CatchResultWindowParameters crwp = null;

        if (this.pixelMonData != null)
        {
            int essentialCount = GetRevardForCatch();
            crwp = new CatchResultWindowParameters();
            crwp.PokemonId = this.pixelMonData.id;
            crwp.essentialCount = essentialCount;
        }

        CatchResultWindow.Show(crwp);

        if (!UserController.Get.CurrentUser.settings.firstInitSpawn)
        {
            UserController.Get.SetFirstInitSpawn();
        }

        if (this.pixelMon != null)
        {
            this.pixelMon.DestroyMapGamePoint();
        }
    }

    /// <summary>
    /// First catch of a kind, with no user item for its id yet, earns FirstCatchPokemonByType
    /// essence, otherwise OtherCatchPokemonByType. The amount passes through the bonus controller,
    /// and the applied ESSENTIAL amount is returned.
    /// </summary>
    int GetRevardForCatch()
    {
        UserArtikul ua = UserArtikulController.Get.GetUserArtikulByArtikulId(this.pixelMonData.id);
        int essentialCount = ua == null ? SettingsController.Get.FirstCatchPokemonByType : SettingsController.Get.OtherCatchPokemonByType;
        BonusResult bonus = BonusController.Get.ProcessBonus(essentialCount).Apply(true);
        // The item is added after the lookup, so the first-catch check sees the state before this
        // catch.
        UserArtikulController.Get.AddUserArtikulByArtikulId(this.pixelMonData.id, 1);
        return bonus.money[MoneyType.ESSENTIAL];
    }

    /// <summary>
    /// Only cube-type items update the count; a positive change count re-runs CheckZeroPokeball so
    /// throwing comes back once cubes arrive.
    /// </summary>
    void OnArtikulChanged(UserArtikulController.EventData eventData)
    {
        ArtikulData artikul = ArtikulController.Get.GetArtikul(eventData.artikulId);
        if (artikul != null && artikul.artikulType == ArtikulType.CUBE)
        {
            this.PokeballCount.text = UserArtikulController.Get.GetCubesCount().ToString();
            if (eventData.count > 0)
            {
                this.CheckZeroPokeball();
            }
        }
    }

    /// <summary>
    /// With no cubes, dragging is off, the ad offer naming CubesCntForAds is shown and the pokeball
    /// hidden; otherwise dragging and the pokeball return and the offer hides.
    /// </summary>
    public void CheckZeroPokeball()
    {
        if (InitOnAwake)
        {
            return;
        }

		if(UserArtikulController.Get == null)
		{
			return;
		}

        int cubesCount = UserArtikulController.Get.GetCubesCount();

        if (cubesCount == 0)
        {
            this.handler.GetCollider.enabled = false;
            this.adsText.text = string.Format(LocalizationManager.GetTranslate("ui.map.ads"), SettingsController.Get.CubesCntForAds);
            this.ads.SetActive(true);
            this.PokeballCount.text = string.Empty;
            pokeball.gameObject.SetActive(false);
        }
        else
        {
            this.handler.GetCollider.enabled = true;
            ads.SetActive(false);
            pokeball.gameObject.SetActive(true);
        }

        pokeball.myCollider.enabled = true;
        pokeball.myCollider.enabled = false;
    }

    /// <summary>
    /// Photo flash: the sprite starts transparent and every TweenAlpha on it is restarted.
    /// </summary>
    void photoAnim()
    {
        photoSprite.alpha = 0;
        photoSprite.gameObject.SetActive(true);
        TweenAlpha[] ts = photoSprite.gameObject.GetComponents<TweenAlpha>();
        for (int i = 0; i < ts.Length; i++)
        {
            ts[i].enabled = true;
            ts[i].ResetToBeginning();
        }

    }

    /// <summary>
    /// Camera-start watchdog: if the capture callback has not cleared cameraStarting within 3
    /// seconds, the start is treated as failed.
    /// </summary>
    private void Update()
    {
        if (this.cameraStarting)
        {
            this.cameraStartingTime += Time.deltaTime;
            if (this.cameraStartingTime >= 3)
            {
                this.cameraStartingTime = 0;
                this.cameraStarting = false;
                this.CameraStartError("[UICatch::InitCamera] camera start ERROR3");
            }
        }
    }

    /// <summary>
    /// Places the circles and text over the creature every frame, after animation has moved the
    /// root bone.
    /// </summary>
    private void LateUpdate()
    {
        float cameraHeight = CameraHeight;
        float cameraWidth = cameraHeight * perspectiveCamera.aspect;
        Vector3 leftTopCorner = new Vector3(-cameraWidth / 2, cameraHeight / 2, CircleZPosition);
        Vector3 rightTopCorner = new Vector3(cameraWidth / 2, cameraHeight / 2, CircleZPosition);
        Vector3 rightBottomCorner = new Vector3(cameraWidth / 2, -cameraHeight / 2, CircleZPosition);

        Vector3 pokemonPosition = this.perspectiveCameraCT.InverseTransformPoint(PokemonGlobalPositionInMove);

        Vector3 projectionToCamera;
        Vector3 uiProjectionToCamera;

        // At or in front of the circle plane the creature cannot be shown through it, so circles
        // and text are moved far off-screen.
        if (pokemonPosition.z <= CircleZPosition)
        {
            projectionToCamera = new Vector3(-100000, -100000, 0);
            uiProjectionToCamera = projectionToCamera;
        }
        else
        {
            projectionToCamera = MathUtility.GetProjectionOnPlane(leftTopCorner, rightTopCorner, rightBottomCorner, pokemonPosition);

            // Same CircleZPosition / z perspective factor as in CheckPokeballAim.
            float cameraViewScale = TanCameraView * pokemonPosition.z * 2;
            projectionToCamera *= (cameraHeight / cameraViewScale);

            // Canvas height converts world units at the plane into canvas units; a zero height
            // becomes 1 so the later division does not fail.
            float realCameraHeight = ((circleCanvas.transform as RectTransform).sizeDelta.y);

            if (realCameraHeight == 0)
            {
                realCameraHeight = 1;
            }
            projectionToCamera *= (realCameraHeight / cameraHeight);

            projectionToCamera.z = 0;

            // The text container is in UI root units, so the canvas position is scaled by
            // UIRootHeight over canvas height, e.g. 1920 / 1080 ≈ 1.78.
            uiProjectionToCamera = projectionToCamera * UIRootHeight / realCameraHeight;
        }


        this.GreenCircleCT.anchoredPosition3D = projectionToCamera;
        this.WhiteCircleCT.anchoredPosition3D = projectionToCamera;
        this.textContainerCT.localPosition = uiProjectionToCamera;
        SetDebugInfo(perspectiveCameraCT.rotation.eulerAngles.ToString(), 2);
    }

    public void SetDebugInfo(string s, int num)
    {
    }

    public void OnToMapBtn()
    {
        MapScreen.Get.Show();
    }


    /// <summary>
    /// Runs InitCamera from the coroutine started in Init; the single yield just ends it.
    /// </summary>
    IEnumerator InitCameraOnStart()
    {
        this.InitCamera();
        yield return null;
    }

    public void InitCamera()
    {
        // Starts the 3-second watchdog checked in Update.
        this.cameraStarting = true;
        this.cameraStartingTime = 0;

        try
        {

            ButtonCameraOn.SetActive(false);
            ButtonCameraOff.SetActive(false);
            ButtonCameraPhotoOff.SetActive(false);
            ButtonCameraPhoto.SetActive(false);

            this.cameraCaptureUI.gameObject.SetActive(true);

            // locking gyro observer
            GyroController.Get.active = true;
            GyroController.Get.Update();

            // The container is turned to the camera's current yaw, and the global position is
            // rebuilt from the turned transform so aiming matches the model.
            Vector3 tempRot = perspectiveCameraCT.rotation.eulerAngles;
            pokemonContainer.transform.localEulerAngles = new Vector3(0, tempRot.y, 0);
            PokemonGlobalPosition = PokemonTransform.parent.TransformPoint(PokemonTransform.localPosition) - PokemonGlobalPositionChange;

            this.cameraActive = true;
            this.snapshotActive = false;

            // Whether capture started or not, the backdrop goes, the 3D camera is re-enabled and
            // the watchdog stops; failure then goes through CameraStartError, success shows the
            // off and photo buttons.
            CameraCaptureUI.instance.SetActiveAndStartCapture(false, (bool ok) =>
            {

                this.bkg.SetActive(false);
                this.photoTexture.gameObject.SetActive(false);
                this.perspectiveCamera.enabled = true;

                this.cameraStarting = false;
                this.textContainer.SetActive(true);

                if (!ok)
                {
                    CameraStartError("[UICatch::InitCamera] camera start ERROR1");
                    return;
                }

                int h = CameraCaptureUI.instance.controller.cameraHeight;
                int w = CameraCaptureUI.instance.controller.cameraWidth;
                int fps = CameraCaptureUI.instance.controller.cameraFPS;


                this.SetDebugInfo(string.Format("({0},{1}) {2}", w, h, fps), 3);

                ButtonCameraOff.SetActive(true);
                ButtonCameraPhoto.SetActive(true);
            });
        }
        catch
        {
            // Any exception while starting is handled as a camera failure.
            this.CameraStartError("[UICatch::InitCamera] camera start ERROR2");
        }
    }

    /// <summary>
    /// Shared failure path: shows the 3D view with no feed, sets noCamera so the on-button stays
    /// hidden, runs the camera-off routine and clears the user's AR setting.
    /// </summary>
    void CameraStartError(string msg)
    {
        this.bkg.SetActive(false);
        this.photoTexture.gameObject.SetActive(false);
        this.perspectiveCamera.enabled = true;
        this.textContainer.SetActive(true);
        this.noCamera = true;
        this.OnCameraOffBtnClick();

        if (!InitOnAwake)
        {
            UserController.Get.SetActiveAR(false);
        }
    }

    public void OnCameraOnBtnClick()
    {
        // Turning the camera on also stores AR as on in user settings, except in self-initialising
        // mode.
        if (!InitOnAwake)
        {
            UserController.Get.SetActiveAR(true);
        }

        this.InitCamera();
    }


    /// <summary>
    /// Stops the feed and gyro, restores the saved camera rotation and a zero container rotation,
    /// then rebuilds the global position from the model's world position.
    /// </summary>
    public void OnCameraOffBtnClick()
    {
        ButtonCameraOn.SetActive(!noCamera);
        ButtonCameraOff.SetActive(false);
        ButtonCameraPhoto.SetActive(false);
        ButtonCameraPhotoOff.SetActive(false);
        CameraCaptureUI.instance.StopCamera();
        // unlocking gyro observer
        GyroController.Get.active = false;

        perspectiveCameraCT.localEulerAngles = cameraStartRotation;
        PokemonTransform.parent.localEulerAngles = Vector3.zero;
        PokemonGlobalPosition = PokemonTransform.position - PokemonGlobalPositionChange;

        bkg.SetActive(true);
        photoTexture.gameObject.SetActive(false);
        cameraCaptureUI.gameObject.SetActive(false);
        cameraActive = false;
        snapshotActive = false;

        if (!InitOnAwake)
        {
            UserController.Get.SetActiveAR(false);
        }
    }


    /// <summary>
    /// Photo mode hides all normal UI and the pokeball, leaving only photo-off and the shutter
    /// button.
    /// </summary>
    public void OnCameraPhotoBtnClick()
    {
        this.HideUI();
        this.ButtonCameraPhotoOff.SetActive(true);
        this.pokeball.gameObject.SetActive(false);
        this.ButtonCameraScreenShot.SetActive(true);
        snapshotActive = true;
    }

    /// <summary>
    /// Leaves photo mode; ShowUI restores buttons based on snapshotActive, so it must be cleared
    /// first.
    /// </summary>
    public void OnCameraPhotoOffBtnClick()
    {
        snapshotActive = false;
        ButtonCameraPhotoOff.SetActive(false);
        ShowUI();
        this.pokeball.gameObject.SetActive(true);
        this.ButtonCameraScreenShot.SetActive(false);
        
        pokeball.myCollider.enabled = true;
        pokeball.myCollider.enabled = false;
    }


    public void OnCameraScreenShotBtnClick()
    {
        // Shutter and exit buttons hide during capture and come back in ScreenShotTakeSuccess.
        ButtonCameraScreenShot.SetActive(false);
        ButtonCameraPhotoOff.SetActive(false);
        this.StartCoroutine(TakeScreenShotCoroutine());
    }

    void ScreenShotTakeSuccess()
    {
        ButtonCameraScreenShot.SetActive(true);
        ButtonCameraPhotoOff.SetActive(true);
    }

    public void OnAds()
    {
        AdsController.Get.ShowAd(IntegrationEventAdPlace.COMMON);
    }

    IEnumerator TakeScreenShotCoroutine()
    {
        // Waiting for end of frame lets the frame finish rendering before the capture is
        // requested.
        yield return new WaitForEndOfFrame();

        string myFilename = string.Empty;

        // Self-initialising mode uses a random name; otherwise a per-user counter is used and then
        // incremented.
        if (InitOnAwake)
        {
            myFilename = string.Format("testScreenshot_{0}.png", UnityEngine.Random.Range(0, int.MaxValue));
        }
        else
        {
            myFilename = string.Format("Pixelmon_screenshot_{0}.png", UserController.Get.ScreenShotNum);
            UserController.Get.ScreenShotCounterInc();
        }

        // Polling looks for the capture under persistentDataPath, where a relative name passed to
        // CaptureScreenshot is written on mobile.
        string myDefaultLocation = Application.persistentDataPath + "/" + myFilename;
        string myFolderLocation = "/storage/emulated/0/DCIM/PixelmonGo/";
        string myScreenshotLocation = myFolderLocation + myFilename;

        // A failure to create the gallery folder is ignored; the later move runs inside its own
        // try.
        try {
            if (!Directory.Exists(myFolderLocation))
            {
                Directory.CreateDirectory(myFolderLocation);
            }
        } catch (Exception e)
        {

        }

        try
        {
            UnityEngine.Application.CaptureScreenshot(myFilename);
        }
        catch (Exception e)
        {

        }


        // The flash plays right after the capture request, then the file is moved.
        this.photoAnim();
        // copying created pictures to the screenshots folder
        yield return StartCoroutine(MoveScreenShotCoroutine(myDefaultLocation, myScreenshotLocation));
    }

    IEnumerator MoveScreenShotCoroutine(string myDefaultLocation, string myScreenshotLocation)
    {
        // One frame passes before polling begins.
        yield return null;
        int i = 0;
        bool fileExist = false;
        while (true)
        {
            i++;

            // Polling runs up to 30 times, 0.1 s apart, for about 3 s. If the file never appears
            // the coroutine ends early, with the shutter buttons back.
            if (i > 30)
            {
                break;
            }

            if (File.Exists(myDefaultLocation))
            {  
                fileExist = true;
                break;
            }

            yield return new WaitForSeconds(0.1f);
        }

        if (!fileExist)
        {
            this.ScreenShotTakeSuccess();
            yield break;
        }

        // The file is moved into the gallery folder, then the Android media scanner is asked to
        // index the new path; failures in either step are swallowed.
        try
        {
            File.Move(myDefaultLocation, myScreenshotLocation);
        }
        catch (Exception e)
        {

        }

        try
        {
            // Each Java proxy is released by its using block once the scan request is made.
            using (AndroidJavaClass jcUnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject joActivity = jcUnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            using (AndroidJavaObject joContext = joActivity.Call<AndroidJavaObject>("getApplicationContext"))
            using (AndroidJavaClass jcMediaScannerConnection = new AndroidJavaClass("android.media.MediaScannerConnection"))
            using (AndroidJavaClass jcEnvironment = new AndroidJavaClass("android.os.Environment"))
            using (AndroidJavaObject joExStorageDir = jcEnvironment.CallStatic<AndroidJavaObject>("getExternalStorageDirectory"))
            {
                jcMediaScannerConnection.CallStatic("scanFile", joContext, new String[] { myScreenshotLocation }, null, null);
            }
        }
        catch (Exception e)
        {

        }

        // Buttons return whether or not the move and scan worked.
        this.ScreenShotTakeSuccess();
    }
}
