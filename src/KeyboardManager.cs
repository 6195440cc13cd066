/*
 * Turns desktop keyboard and mouse input into virtual input axes every frame. Init registers four
 * axes with VirtualInputController, and this has to happen before Update, which writes to them
 * each frame. Movement comes from the Vertical and Horizontal axes. Camera rotation comes from the
 * mouse position while the left button is held, and zoom comes from the scroll wheel. The V key
 * toggles the cursor between visible and locked.
 */
using UnityEngine.EventSystems;
using UnityEngine;


using engine.unity;
using engine.input;

using Load  = engine.helpers.load.Load;

public class KeyboardManager : MonoSingleton<KeyboardManager> {

	#region VirtualController

	private VirtualInputAxis 	_axisDeltaRotateX;
	private VirtualInputAxis 	_axisDeltaZoom;

	private VirtualInputAxis 	_axisMoveX;
	private VirtualInputAxis 	_axisMoveY;

	private VirtualInputAxis 	_axisSensRotation;

	/// <summary>
	/// Причина есть ли нажатые клавиши к экрану - это игра или нет
	/// </summary>
	private bool 				_inFocuse = true;

	#endregion

	#region Methods

	protected override void 		Init()
	{
		DontDestroyOnLoad(gameObject);
		_axisDeltaRotateX 	= VirtualInputController.RegisterVirtualAxis(new VirtualInputAxis((int)InputAxis.CAMERA_DELTA_ROTATE_X));
		_axisDeltaZoom 		= VirtualInputController.RegisterVirtualAxis(new VirtualInputAxis((int)InputAxis.CAMERA_DELTA_ZOOM));
		
		_axisMoveX 			= VirtualInputController.RegisterVirtualAxis(new VirtualInputAxis((int)InputAxis.PLAYER_MOVE_X));
		_axisMoveY 			= VirtualInputController.RegisterVirtualAxis(new VirtualInputAxis((int)InputAxis.PLAYER_MOVE_Y));
	}

	void							Update()
	{
		UpdateMove();
		UpdateCameraProcess();
		UpdateVisibleCursor();
	}

	private void 					UpdateMove()
	{
		// The mapping is crossed relative to the input names: Vertical feeds the X move axis and
		// Horizontal feeds the Y move axis.
		_axisMoveX.Update(Input.GetAxis("Vertical"), 1);
		_axisMoveY.Update(Input.GetAxis("Horizontal"), 1);
	}

	private void 					UpdateCameraProcess()
	{
		if (Input.GetMouseButton(0))
		{
			_axisDeltaRotateX.Update(Input.mousePosition, 150f);
		}
		else
		{
			// Rotation input is fed only while the left button is held; on every other frame the
			// axis is reset.
			_axisDeltaRotateX.Reset();
		}
		_axisDeltaZoom.Update(Input.GetAxis("Mouse ScrollWheel"), 100);
	}

	private void                    UpdateVisibleCursor()
	{
		if (Input.GetKeyUp(KeyCode.V))
		{
			if (Cursor.visible)
			{
				SetVisibleCursor(false);
			}

			else
			{
				SetVisibleCursor(true);
			}
		}
	}

	private void 					SetVisibleCursor(bool visible)
	{
		Cursor.visible = visible;
		if (visible)
		{
			Cursor.lockState = CursorLockMode.None;
		}
		else
		{
			// Hiding the cursor also locks it and showing it unlocks it, so visibility and lock
			// state always change together.
			Cursor.lockState = CursorLockMode.Locked;
		}
	}

	void							OnApplicationFocus(bool focusStatus)
	{
	}

	/// <summary>
	/// Reset controls if game don't in focuse
	/// </summary>
	private void 					ResetControl()
	{
		// Drives every registered axis back to zero with a factor of 1.
		_axisDeltaRotateX.Update(0, 1);
		_axisDeltaZoom.Update(0, 1);
		
		_axisMoveX.Update(0, 1);
		_axisMoveY.Update(0, 1);
	}

	#endregion
}
