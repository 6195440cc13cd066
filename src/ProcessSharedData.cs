/*
 * Per-player state that the processes pass to each other, such as the input-block flag, camera
 * deltas, map position, direction and heading.
 */
using UnityEngine;
using ActionStreetMap.Core;

public sealed class ProcessSharedData
{
    public enum TypePlayer
    {
        My,
        Enemy,
        Bot
    }
    public TypePlayer typePlayer;
    public PlayerControlController fpController;
    public bool isInputBlockProcess;
    public GPSKalmanFilter rawMovement = new GPSKalmanFilter();
    public Vector3 playerDirection;
    public float compassHeading;
    public bool useJoystick;

    //rotate
    public Vector2 camRotation = Vector2.zero;

    //moving
    public MapPoint mapGPSPlayerPoint;

    //compass
    public bool autoRotate = true;

    // touch sensivity 
    public float screenAspect = 1f;
    public Vector3 centerScreen = Vector3.zero;
    public Vector3 playerScreenPosition = Vector3.zero;

    public float touchSensivity;

    public ProcessSharedData(PlayerControlController contoller)
    {
        mapGPSPlayerPoint = new MapPoint();
        screenAspect = ScreenController.Get.AspectRatio;
        // Screen centre in aspect-scaled pixels, matching the scaling CameraInputProcess applies
        // to touch and player positions before subtracting it.
        centerScreen = new Vector3(Screen.width * screenAspect * .5f, Screen.height * screenAspect * .5f);
        // A higher aspect ratio gives a lower drag threshold: an aspect of 1.5 gives 0.9 / 1.5 =
        // 0.6.
        touchSensivity = 0.90f / screenAspect;
        fpController = contoller;
    }

    public void Release()
    {

    }


}
