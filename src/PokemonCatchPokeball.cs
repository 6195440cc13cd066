/*
 * Flies a thrown ball and settles whether it lands a catch. Throw applies the impulse, turns on
 * gravity and the collider, and reparents the ball to fakeCamera, which is first set to the
 * camera's current local pose. Update then runs in phases. In free flight, staticForce is applied
 * and crossing CircleZPosition triggers CheckGoal. After a hit, the ball glides for 0.4 s to a
 * point 1.1 units from the pokemon. Then the pokemon is pulled in and
 * OnCatchPokemonAnimationFinish is called after 1 s. A flight with no hit ends after 2 s with
 * Restart and OnMiss.
 */
using System;
using UnityEngine;

public class PokemonCatchPokeball : MonoBehaviour
{
    /// <summary>
    /// moveTime is the length of the post-hit glide, and firstAnimTime is the length of the catch
    /// animation phase.
    /// </summary>
    const float moveTime = 0.4f;
    const float firstAnimTime = 1f;

    [SerializeField]
    public Collider myCollider;
    [SerializeField]
    public Rigidbody myRigidbody;
    [SerializeField]
    Animator myAnimator;
    [SerializeField]
    GameObject myParticles;
    [SerializeField]
    ParticleSystem myParticlesSystem;

    DragDropHandler handler;
    PokemonCatchCircle pokemonCatchCircle;
    PokemonCatchField pokemonCatchField;



    /// <summary>
    /// fly gates Update, passedGoal lets CheckGoal run at most once per throw, and hit and
    /// startAnim select the phase. miss is set by any collision and stops staticForce and goal
    /// checking.
    /// </summary>
    bool fly;

    bool passedGoal;
    bool hit;
    bool startAnim;
    bool miss;
    bool scoreRotate;

    Vector3 oldPos = Vector3.zero;
    Vector3 curPos = Vector3.zero;
    Vector3 startPos = Vector3.zero;
    Vector3 startAngle = Vector3.zero;
    Vector3 finalPos = Vector3.zero;
    Vector3 finalAngle = Vector3.zero;
    Vector3 staticForce = Vector3.zero;

    Transform _CachedTransform;

    Transform CachedTransform
    {
        get
        {
            if (_CachedTransform == null)
                _CachedTransform = transform;
            return _CachedTransform;
        }
    }

    void Awake()
    {
        myCollider.enabled = false;
        myRigidbody.useGravity = false;
        // Raised above Unity's default angular velocity limit so spin added by Rotate is not
        // clipped.
        myRigidbody.maxAngularVelocity = 70;
    }

    public void Init(DragDropHandler _handler, PokemonCatchCircle _pokemonCatchCircle, PokemonCatchField _pokemonCatchField)
    {
        this.handler = _handler;
        this.pokemonCatchCircle = _pokemonCatchCircle;
        this.pokemonCatchField = _pokemonCatchField;
    }

    float flyTime;

    /// <summary>
    /// All phase flags and flyTime are reset here so nothing carries over from an earlier throw.
    /// When the controllers and cube data exist, the user's item for that cube id is adjusted by
    /// -1.
    /// </summary>
    public void Throw(Vector3 force, Vector3 _staticForce, bool _scoreRotate)
    {
        myRigidbody.AddForce(force, ForceMode.Impulse);
        this.staticForce = _staticForce;
        fly = true;
        myCollider.enabled = true;
        myRigidbody.useGravity = true;

        passedGoal = false;
        hit = false;
        startAnim = false;
        miss = false;
        flyTime = 0f;
        scoreRotate = _scoreRotate;
        pokemonCatchCircle.Stop();

        pokemonCatchField.fakeCamera.transform.localPosition = pokemonCatchField.myCamera.transform.localPosition;
        pokemonCatchField.fakeCamera.transform.localRotation = pokemonCatchField.myCamera.transform.localRotation;

        CachedTransform.SetParent(pokemonCatchField.fakeCamera.transform);

        if (ArtikulController.Get != null)
        {
            if (UserArtikulController.Get != null)
            {
                CubeData data = ArtikulController.Get.GetCubeData();
                if (data != null)
                {
                    UserArtikulController.Get.AddUserArtikulByArtikulId(data.id, -1);
                }
            }
        }

        SoundsController.Play(AudioEvent.CUBE_THROVING);
    }

    public void Rotate(Vector3 force)
    {
        myRigidbody.maxAngularVelocity = 70f;
        myRigidbody.AddTorque(force, ForceMode.Impulse);
    }

    void Update()
    {
        if (!fly)
            return;

        // flyTime counts from Throw and is reset to 0 on a hit and again in StartAnim, so each
        // phase times itself.
        flyTime += Time.deltaTime;
        if (startAnim)
        {
            if (flyTime < firstAnimTime)
            {
                float scaleTime = 0.6f;
                // The pokemon moves toward the ball's final world position and shrinks toward zero
                // by flyTime/firstAnimTime. From 0.6 s it is hidden and its start position and
                // scale are restored.
                if (flyTime < scaleTime)
                {
                    Vector3 targetPos = CachedTransform.parent.TransformPoint(finalPos);
                    Vector3 newPos = (targetPos - UICatch.Get.PokemonGlobalPosition) * (flyTime / firstAnimTime);
                    newPos = UICatch.Get.PokemonGlobalPosition + newPos + UICatch.Get.PokemonGlobalPositionChange;
                    UICatch.Get.PokemonTransform.position = newPos;

                    Vector3 newScale = (Vector3.zero - UICatch.Get.StartPokemonScale) * (flyTime / firstAnimTime);
                    newScale = UICatch.Get.StartPokemonScale + newScale;
                    UICatch.Get.PokemonTransform.localScale = newScale; 
                }
                else
                {
                    UICatch.Get.PokemonTransform.gameObject.SetActive(false);
                    UICatch.Get.PokemonTransform.position = UICatch.Get.PokemonGlobalPosition + UICatch.Get.PokemonGlobalPositionChange;
                    UICatch.Get.PokemonTransform.localScale = UICatch.Get.StartPokemonScale;

                    myParticles.SetActive(false);
                }
               
            }
            else
            {
                myAnimator.Rebind();
                myAnimator.enabled = false;
                gameObject.SetActive(false);
                // The reported point is 1.3 units below finalPos, in the fakeCamera's local
                // coordinates.
                UICatch.Get.OnCatchPokemonAnimationFinish(finalPos + Vector3.down * 1.3f);
            }
            return;
        }


        if (hit)
        {
            myRigidbody.velocity = Vector3.zero;
            // Linear interpolation of position and Euler angles over moveTime, so at 0.2 s the
            // ball is halfway.
            if (flyTime < moveTime)
            {
                Vector3 newPos = (finalPos - startPos) * (flyTime / moveTime);
                newPos = startPos + newPos;
                CachedTransform.localPosition = newPos;

                Vector3 newAngle = (finalAngle - startAngle) * (flyTime / moveTime);
                newAngle = startAngle + newAngle;
                CachedTransform.localRotation = Quaternion.Euler(newAngle);
            }
            else
            {
                CachedTransform.localPosition = finalPos;
                CachedTransform.localRotation = Quaternion.Euler(finalAngle);
                StartAnim();
            }
        }
        else
        {
            // The 2 s timeout also applies after a collision has set miss.
            if (flyTime >= 2f)
            {
                Restart();
                UICatch.Get.OnMiss();
                return;
            }
            if (miss)
                return;
            if (!staticForce.Equals(Vector3.zero))
            {
                // Adding staticForce·deltaTime as an impulse each frame acts as a steady force.
                myRigidbody.AddForce(staticForce * Time.deltaTime, ForceMode.Impulse);
            }

            if (passedGoal)
                return;

            curPos = CachedTransform.localPosition;
            // Depth is compared in the fakeCamera's local space, and oldPos keeps the last
            // position short of the circle plane for CheckGoal.
            if (curPos.z > UICatch.Get.CircleZPosition)
            {
                passedGoal = true;
                CheckGoal();
            }
            else
            {
                oldPos = curPos;
            }
        }
    }

    private void CheckGoal()
    {
        // Finds where the segment oldPos→curPos meets the plane z = CircleZPosition. With oldPos.z
        // 6, curPos.z 8 and the plane at 7, the point lies halfway along the segment.
        Vector3 delta = curPos - oldPos;
        float distance7M = delta.magnitude * (UICatch.Get.CircleZPosition - oldPos.z) / delta.z;
        delta = delta.normalized * distance7M;
        oldPos = oldPos + delta;

        

        bool hit = UICatch.Get.CheckPokeballAim(oldPos, scoreRotate);


        if (hit)
        {
            // On a hit, finalPos is the point 1.1 units from the pokemon, in the ball's depth
            // plane, that shares the ball's x, taking the higher of the two solutions. Abs keeps
            // the root defined when the ball is more than 1.1 off sideways.
            float maxDistance = 1.1f;
            Vector3 goalPos = CachedTransform.parent.InverseTransformPoint(UICatch.Get.PokemonGlobalPositionInMove);

            Vector3 curLocalPos = CachedTransform.localPosition;
            goalPos.z = curLocalPos.z;

            float dySquared = maxDistance * maxDistance - (goalPos.x - curLocalPos.x) * (goalPos.x - curLocalPos.x);

            float curY1 = goalPos.y - Mathf.Sqrt(Mathf.Abs(dySquared));
            float curY2 = goalPos.y + Mathf.Sqrt(Mathf.Abs(dySquared));

            float curY = curY1 > curY2 ? curY1 : curY2;

            curLocalPos.y = curY;


            // v12 becomes straight up (0, 1.1), and the angle between it and the ball's offset is
            // negated when the offset lies to the right. A ball directly above the pokemon
            // therefore gets a Z rotation of 0.
            Vector2 v12 = new Vector2(goalPos.x, goalPos.y);
            Vector2 v34 = new Vector2(curLocalPos.x, curLocalPos.y);
            v34 -= v12;
            v12 = v12 + Vector2.up * maxDistance - v12;
            float angle = Vector2.Angle(v12, v34);
            if (v34.x > v12.x)
                angle = -angle;

            // Physics is turned off so the glide in Update fully controls the ball.
            myRigidbody.useGravity = false;

            myCollider.enabled = false;
            myRigidbody.velocity = Vector3.zero;
            myRigidbody.angularVelocity = Vector3.zero;

            staticForce = Vector3.zero;


            this.hit = true;

            this.flyTime = 0f;
            this.startPos = CachedTransform.localPosition;
            this.startAngle = CachedTransform.localRotation.eulerAngles;
            this.finalPos = curLocalPos;
            this.finalAngle = new Vector3(0f, 0f, angle);
        }
    }

    void StartAnim()
    {
        startAnim = true;
        myAnimator.enabled = true;
        myParticles.SetActive(true);
        // The particle start rotation is 360 − (angle + 180) + 20 degrees, converted to radians,
        // so finalAngle 0 gives 200°.
        float rotZ = finalAngle.z;
        rotZ += 180;
        rotZ = 360 - rotZ;
        rotZ += 20f;
        myParticlesSystem.startRotation = rotZ * Mathf.PI / 180f;
        flyTime = 0f;

        UICatch.Get.HideCircles();
    }

    /// <summary>
    /// Parents the ball back to the real camera, clears the flight state, and calls
    /// handler.Restart, which resets the ball's position and velocity.
    /// </summary>
    public void Restart()
    {
        CachedTransform.SetParent(pokemonCatchField.myCamera.transform);
        fly = false;
        passedGoal = false;
        hit = false;
        startAnim = false;
        miss = false;

        myRigidbody.useGravity = false;
        myCollider.enabled = false;

        scoreRotate = false;

        staticForce = Vector3.zero;
        handler.Restart();
        pokemonCatchCircle.Play();
    }

    /// <summary>
    /// Any collision counts as a miss. The ball keeps falling under gravity until the 2 s timeout.
    /// </summary>
    public void OnCollisionEnter(Collision c)
    {
        miss = true;
    }
}
