/*
 * Shows a map point's mesh only while the player is closer, on the flat plane, than
 * MapPointSpawnController.minVisibleMonDistance, and shows unknowContainer otherwise; it rechecks
 * distance every 0.6 seconds. A subclass calls Init with the section coordinates, which caches the
 * player, camera and control components from MapUnitsController's MyPlayer. Until Init has run,
 * Update finds those references null and calls DisappearPoint every frame. AppearPoint and
 * DisappearPoint tween the mesh scale and switch the collider, and SetlifeTime schedules
 * DestroyMapGamePoint.
 */
using UnityEngine;
using engine.unity;
using engine.helpers;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;

public class MapGamePoint : MonoBehaviour
{
    public GameObject meshContainer;
    public GameObject unknowContainer;
	private const float updVisibleTime = 0.6f;
	protected PlayerCameraController _playerCamera;
	protected PlayerControlController _playerControl;
	protected Transform _playerTransform;
	protected Transform _cachedTransform;
	protected float _unknownColliderRadius;
    private SphereCollider _sphereCollider;
    /// <summary>
    /// Defaults to appear, so the first distance check with the player out of range triggers
    /// DisappearPoint.
    /// </summary>
    private State currState;
    private double _sectionKeyX;
    private double _sectionKeyZ;
	private Vector3 _baseScale;
	private float _updateTime;
	private bool _visible;
	private float _initColliderRadius;
	public bool Visible {
        get {
            return _visible;
        }
    }

    public double SectionCoordX {
        get {
            return _sectionKeyX;
        }
    }

    public double SectionCoordZ {
        get {
            return _sectionKeyZ;
        }
    }

	void Awake()
    {
		_sphereCollider = GetComponent<SphereCollider>();
	}

    /// <summary>
    /// The appear and disappear switching and the rescaling only run when unknowContainer is
    /// assigned; without it, only Visible is refreshed.
    /// </summary>
    protected virtual void Update()
    {
        if(_playerTransform == null || _cachedTransform == null || _playerCamera == null)
        {
            DisappearPoint();
            return;
        }

        _updateTime += Time.deltaTime;
        if(_updateTime >= updVisibleTime)
        {
            float dist = _playerTransform.position.GetFlatDistance(_cachedTransform.position);
            _visible = dist < MapPointSpawnController.minVisibleMonDistance;
            if (unknowContainer != null)
            {
                if(currState == State.appear && !_visible)
                {
                    DisappearPoint();
                }
                else if(currState == State.disappear && _visible)
                {
                    AppearPoint();
                }
                // The scale runs from 4 with the camera offset at 0 up to 5 when the offset equals
                // ZoomMaxDistance.
                transform.localScale = Vector3.one * (4 + _playerCamera.CurretnOffsetPositionDistance / _playerCamera.ZoomMaxDistance);
            }
		    _updateTime = 0;
        }
    }

	public void DestroyMapGamePoint()
	{
		Destroy (gameObject);
	}

	/// <summary>
	/// _sphereCollider comes from Awake, so Awake must run first, and _unknownColliderRadius must
	/// already be set for the initial radius to be captured.
	/// </summary>
	protected void Init(double i, double j)
	{
		_cachedTransform = this.transform;
		// AppearPoint tweens back to this scale, so it must be read before any disappear tween
		// shrinks the mesh.
		_baseScale = meshContainer.transform.localScale;
		_playerTransform = MonoSingleton <MapUnitsController>.Get.MyPlayer.transform;
		_playerCamera = MonoSingleton <MapUnitsController>.Get.MyPlayer.GetComponent<PlayerCameraController>();
		_playerControl = MonoSingleton <MapUnitsController>.Get.MyPlayer.GetComponent<PlayerControlController>();
		_sectionKeyX = i;
		_sectionKeyZ = j;
		_updateTime = 0;
		Utility.SetShaderRecursive(meshContainer.transform, Shader.Find("Unlit/Texture"));
        if(_unknownColliderRadius > 0)
        {
            _sphereCollider.enabled = true; 
            _initColliderRadius = _sphereCollider.radius;
        }
	}

    /// <summary>
    /// Reactivates the mesh immediately, while DisappearPoint deactivates it only when its shrink
    /// tween completes.
    /// </summary>
    protected void AppearPoint() {
        _sphereCollider.enabled = true;
        currState = State.appear;
        meshContainer.gameObject.SetActive(true);
        meshContainer.transform.DOScale(_baseScale, 0.3f);
        if (unknowContainer != null)
        {
            unknowContainer.gameObject.SetActive(false);
        }
        if(_unknownColliderRadius > 0)
        {
            _sphereCollider.radius = _initColliderRadius;
        }
    }

    protected void DisappearPoint() {
        // A zero unknown radius turns the collider off while hidden; a positive one keeps it on at
        // that radius until AppearPoint restores the Init radius.
        if(_unknownColliderRadius == 0)
        {
		    _sphereCollider.enabled = false;
        }
        else
        {
            _sphereCollider.radius = _unknownColliderRadius;
        }
        currState = State.disappear;
        meshContainer.transform.DOScale(Vector3.zero, 0.3f).OnComplete(delegate ()
        {
            meshContainer.gameObject.SetActive(false);
        });
        if (unknowContainer != null)
        {
            unknowContainer.gameObject.SetActive(true);
        }
    }

	protected void SetlifeTime(float lifeTimeOnMap)
	{
        // A lifetime of 0 is treated as 3000 seconds.
        Invoke("DestroyMapGamePoint", lifeTimeOnMap == 0 ? 3000 : lifeTimeOnMap);
    }

    enum State {
        appear, disappear
    }
}
