/*
 * A button handler starts camera capture through CameraCaptureUI and then hides its own
 * GameObject.
 */
using System;
using UnityEngine;

public class StartCamera : MonoBehaviour {

	static Action<bool> whenDone;
	public void StartCameraClick ()
	{
		Tastybits.CamCap.CameraCaptureUI.instance.SetActiveAndStartCapture (false, delegate(bool ok) {
		});


		gameObject.SetActive (false);
	}
}
