/*
 * Turns a touch drag on a UI widget into a pokeball throw. Start places the widget near the bottom
 * of the UI root and lines the pokeball up with it in the 3D view. During a drag, each touch
 * sample is converted to centred UI coordinates and stored with its time. The ball follows the
 * finger, circle checkers may spin it, and a smoothed velocity is kept in speedVector. OnDragEnd
 * turns that velocity into an upward-angled impulse plus a spin-based sideways force and calls
 * Throw, or calls Restart when the flick is too short or too slow.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using engine.unity;

public class DragDropHandler : MonoBehaviour
{
    /// <summary>
    /// One drag sample: the converted touch position, Time.time when it was recorded, and its
    /// distance from the previous sample, which is 0 for the first sample.
    /// </summary>
    public class PosTimePair
    {
        public Vector3 Position;
        public float Time;
        public float Distance;

        public PosTimePair(Vector3 position, float time, float distance)
        {
            Position = position;
            Time = time;
            Distance = distance;
        }
    }

    private static DragDropHandler _instance;
    private Collider myCollider;
    private PokemonCatchPokeball pokeball;

    private Vector3 startPosDrag;
    private Vector3 startPosPokeball;

    private List<PosTimePair> positions = new List<PosTimePair>();
    /// <summary>
    /// A checker is added for every sample, and each one looks for a circle gesture that begins at
    /// its own index in positions.
    /// </summary>
    private List<CircleChecker> checkers = new List<CircleChecker>();

    /// <summary>
    /// Smoothed drag velocity in converted units per second. OnDragEnd reads this, not positions,
    /// to get the throw strength, and Restart sets it back to zero.
    /// </summary>
    private Vector2 speedVector = Vector3.zero;
    private Vector2 oldPos = Vector3.zero;

    public static DragDropHandler Get
    {
        get { return _instance; }
    }

    public Collider GetCollider
    {
        get { return myCollider; }
    }

    public List<PosTimePair> Positions
    {
        get { return positions; }
    }

    void Awake()
    {
        // The latest Awake wins, and OnDestroy clears the reference so Get returns null once the
        // object is gone.
        _instance = this;
        myCollider = GetComponent<Collider>();
    }

    void OnDestroy()
    {
        _instance = null;
    }

    void Start()
    {
        // UICatch is started here when it is not yet inited, because the pokeball, camera and
        // depth values read below come from it.
        if (UICatch.Get != null && !UICatch.Get.IsInited)
            UICatch.Get.Start();

        pokeball = UICatch.Get.pokeball;

        // Bottom edge of the UI root plus half the widget height, raised by 20, so the widget's
        // lower edge sits 20 units above the bottom. For example, activeHeight 1920 and widget
        // height 200 give -960 + 100 + 20 = -840.
        float pos = -ScreenController.Get.UiRoot.GetComponent<UIRoot>().activeHeight / 2 + GetComponent<UIWidget>().height / 2;
        pos += 20;
        transform.localPosition = new Vector3(0f, pos, 0f);

        float fieldSize;
        // Height of the camera's view at the pokeball's depth, 2·tan(fov/2)·z. Dividing it by
        // activeHeight gives world units per UI unit, so the ball is placed at the same screen
        // height as the widget.
        fieldSize = Mathf.Tan((UICatch.Get.perspectiveCamera.fieldOfView / 2f) * Mathf.PI / 180f) * UICatch.Get.PokeballZPosition * 2f;
        float compSize;
        compSize = fieldSize / ScreenController.Get.UiRoot.GetComponent<UIRoot>().activeHeight;
        Vector3 localPos = pokeball.transform.localPosition;
        localPos.y = pos * compSize;
        pokeball.transform.localPosition = localPos;

        // The widget's scale becomes activeHeight/1920, so activeHeight 960 gives a scale of 0.5
        // on every axis.
        float compCanvasSize = 1920f / ScreenController.Get.UiRoot.GetComponent<UIRoot>().activeHeight;
        transform.localScale = new Vector3(1f / compCanvasSize, 1f / compCanvasSize, 1f / compCanvasSize);

        // These are saved after placement, and Restart moves the widget and ball back to them.
        startPosDrag = transform.localPosition;
        startPosPokeball = pokeball.transform.localPosition;
    }


    public Vector3 GetUniversalPosition()
    {
        // Only the first touch is read. With no touch, the origin is returned, which ConvertPos
        // maps to the bottom-left corner.
        if (Input.touchCount == 0)
            return Vector3.zero;

        Vector3 mousePosition;

        var touch = Input.GetTouch(0);
        mousePosition.x = touch.position.x;
        mousePosition.y = touch.position.y;
        mousePosition.z = 0;

        return mousePosition;
    }


    /// <summary>
    /// Maps screen pixels into UICatch's Width×Height space with its origin at the centre. For
    /// example, Width 1080 on a 2160-pixel-wide screen maps x = 1080 to 540, then to 0.
    /// </summary>
    private Vector3 ConvertPos(Vector3 pos)
    {
        float scaleX = UICatch.Get.Width / NGUITools.screenSize.x;
        float scaleY = UICatch.Get.Height / NGUITools.screenSize.y;

        pos.x *= scaleX;
        pos.y *= scaleY;

        pos.x -= UICatch.Get.Width / 2f;
        pos.y -= UICatch.Get.Height / 2f;

        return pos;
    }

    private void OnDragStart()
    {
        UICatch.Get.HideUI();
        UICatch.Get.ShowCircles();
    }

    private void OnDrag(Vector2 delta)
    {
        Vector3 mousePos = GetUniversalPosition();
        mousePos = ConvertPos(mousePos);
        float dist = 0f;
        if (positions.Count > 0)
            dist = (mousePos - positions[positions.Count - 1].Position).magnitude;
        positions.Add(new PosTimePair(mousePos, Time.time, dist));

        transform.localPosition = mousePos;

        float fieldSize = Mathf.Tan((UICatch.Get.perspectiveCamera.fieldOfView / 2f) * Mathf.PI / 180f) * UICatch.Get.PokeballZPosition * 2f;
        // Same frustum sizing as in Start but divided by UICatch.Height, which keeps the ball
        // under the finger in the 3D view.
        float compSize = fieldSize / UICatch.Get.Height;
        pokeball.transform.localPosition = new Vector3(mousePos.x * compSize, mousePos.y * compSize, pokeball.transform.localPosition.z);

        CircleChecker checker = new CircleChecker();
        checker.startId = positions.Count - 1;
        checkers.Add(checker);

        CircleAnalize();

        Vector2 pos = new Vector2(mousePos.x, mousePos.y);
        Vector2 newSpeedVector = pos - oldPos;
        newSpeedVector /= Time.deltaTime;
        // Samples slower than 1 unit per second leave speedVector and oldPos unchanged, so a
        // finger held still does not pull the average toward zero.
        if (newSpeedVector.magnitude < 1f)
            return;
        // The old velocity is scaled by the cosine of the turn, which is cut to zero for turns
        // over 90°, and then averaged with the new one. Old (0,100) and new (0,300) in the same
        // direction give (0,200). A reversal gives (0,150).
        var angle = Vector2.Angle(newSpeedVector, speedVector);
        var cos = Mathf.Cos(angle * Mathf.PI / 180f);
        if (cos < 0f)
            cos = 0f;
        speedVector *= cos;
        speedVector = (speedVector + newSpeedVector) / 2f;
        oldPos = pos;
    }

    private void OnDragEnd()
    {
        if (positions.Count < 2)
        {
            Restart();
            return;
        }

        float dt = 0f;
        int t;
        for (t = positions.Count - 2; t >= 0; t--)
        {
            dt += positions[t + 1].Time - positions[t].Time;
            if (dt > 0.1f)
                break;
        }

        if (t < positions.Count - 2)
            t += 1;

        int lId = positions.Count - 1;
        Vector3 pos1 = positions[t].Position;
        Vector3 pos2 = positions[lId].Position;
        double time = positions[lId].Time - positions[t].Time;
        Vector3 delta = pos2 - pos1;
        delta.x /= (float)time;
        delta.y /= (float)time;
        delta.z = 0;

        // Velocity is converted to inches per second via dpi and multiplied by 4, and the sideways
        // part is halved. Both parts are then divided by 12. For example, y = 3600 at 300 dpi
        // gives 12, then 48, then 4.
        float speed = speedVector.y / Screen.dpi;
        float xSpeed = speedVector.x / Screen.dpi;
        speed *= 4;
        xSpeed *= 4;
        xSpeed /= 2f;

        UICatch.Get.SetDebugInfo(string.Format("Y:{0:0.0} ", speed), 1);

        speed /= 12f;
        xSpeed /= 12f;

        // A speed of 1 or less is treated as no throw, and anything above 20 is capped at 20.
        if (speed <= 1f)
        {
            Restart();
            return;
        }

        if (speed > 20f)
            speed = 20f;


        Vector3 force = Vector3.zero;
        force.x = xSpeed;
        // The impulse points 30° above forward, so speed 4 gives y = 2 and z ≈ 3.46, with x taken
        // straight from xSpeed.
        float angle = 30 * Mathf.PI / 180f;
        force.y = speed * Mathf.Sin(angle);
        force.z = speed * Mathf.Cos(angle);

        // Spin about the camera's view axis becomes a constant sideways force of -spin/4. It is
        // clamped to -40..40. Spin of at least 30 in magnitude flags the throw as
        // scoreRotate.
        Vector3 rot = pokeball.GetComponent<Rigidbody>().angularVelocity;


        Vector3 curRot = UICatch.Get.perspectiveCameraCT.InverseTransformVector(rot);


        float angleSpeed = curRot.z;
        if (angleSpeed > 40)
            angleSpeed = 40;
        if (angleSpeed < -40)
            angleSpeed = -40;
        Vector3 rotForce = new Vector3(-angleSpeed / 4f, 0f, 0f);

        // Both vectors are built in camera space and converted to world directions before Throw.
        Vector3 f = UICatch.Get.perspectiveCameraCT.TransformVector(force);
        Vector3 rf = UICatch.Get.perspectiveCameraCT.TransformVector(rotForce);
        pokeball.Throw(f, rf, Mathf.Abs(angleSpeed) >= 30);

        // The collider stays off until Restart re-enables it.
        myCollider.enabled = false;
        positions.Clear();
    }

    public void Restart()
    {
        pokeball.myRigidbody.velocity = new Vector3(0, 0, 0);
        pokeball.myRigidbody.angularVelocity = new Vector3(0, 0, 0);
        myCollider.enabled = true;
        transform.localPosition = startPosDrag;
        pokeball.transform.localPosition = startPosPokeball;
        checkers.Clear();
        positions.Clear();
        speedVector = Vector2.zero;
        oldPos = Vector2.zero;
        UICatch.Get.ShowUI();
        UICatch.Get.HideCircles();
        UICatch.Get.CheckZeroPokeball();
    }

    /// <summary>
    /// Runs every checker against the current samples and removes those reporting DELETE after the
    /// loop, so the list is not changed while it is iterated. The first circle found spins the ball
    /// about the camera's view axis, clockwise giving -z, with an impulse of 0.15. Both lists are
    /// then cleared so detection starts afresh from the next sample.
    /// </summary>
    void CircleAnalize()
    {
        HashSet<CircleChecker> trashCheckers = new HashSet<CircleChecker>();
        for (int i = 0; i < checkers.Count; i++)
        {
            CircleChecker.Result check = checkers[i].Check();
            if (check == CircleChecker.Result.FALSE)
                continue;
            else if (check == CircleChecker.Result.DELETE)
                trashCheckers.Add(checkers[i]);
            else
            {
                float forceScale = 0.15f;
                Vector3 force = (check == CircleChecker.Result.CIRCLE_CLOCKWISE)
                    ? new Vector3(0f, 0f, -1f)
                    : new Vector3(0f, 0f, 1f);
                force *= forceScale;
                force = UICatch.Get.perspectiveCameraCT.TransformVector(force);
                pokeball.Rotate(force);

                checkers.Clear();
                positions.Clear();
                return;
            }
        }

        foreach (var trashChecker in trashCheckers)
        {
            checkers.Remove(trashChecker);
        }
        trashCheckers.Clear();
    }
}
