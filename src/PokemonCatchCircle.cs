/*
 * Pulses a transform's scale down from MaxScale to MinScale and back up, each half taking
 * TimeScale seconds. The result is multiplied by the scale captured in Init and by
 * UICatch.Get.RangeCoef. Nothing moves until Init is called, and Stop freezes the pulse while Play
 * resumes it from the same point.
 */
using UnityEngine;

public class PokemonCatchCircle : MonoBehaviour
{
    [SerializeField]
    public float MaxScale;
    [SerializeField]
    public float MinScale;
    [SerializeField]
    public float TimeScale;

    float timeUpdate;
    private bool down = true;

    Vector3 startScale;

    bool inited;


    Transform CachedTransform;

    void Start()
    {
        
    }

    bool stoped;

    public void Play()
    {
        stoped = false;
    }

    public void Stop()
    {
        stoped = true;
    }

    public void Init()
    {
        CachedTransform = transform;
        startScale = CachedTransform.localScale;
        inited = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (!inited)
            return;

        if (stoped)
            return;
        timeUpdate += Time.deltaTime;
        // Clamping to TimeScale makes the equality checks below fire exactly at the end of each
        // half.
        if (timeUpdate > TimeScale)
            timeUpdate = TimeScale;

        float newScale = 1f;
        if (down)
        {
            // Shrinking half: MaxScale − (MaxScale − MinScale)·t/TimeScale. With Max 1.2, Min 0.8
            // and t at half of TimeScale, this gives 1.0.
            newScale = MaxScale - MinScale;
            newScale *= timeUpdate / TimeScale;
            newScale = MaxScale - newScale;
            if (timeUpdate == TimeScale)
            {
                timeUpdate = 0;
                down = false;
            }
        }
        else
        {
            newScale = MaxScale - MinScale;
            newScale *= timeUpdate / TimeScale;
            newScale += MinScale;
            if (timeUpdate == TimeScale)
            {
                timeUpdate = 0;
                down = true;
            }
        }
        // RangeCoef is read every frame, so a change to it shows up at once.
        CachedTransform.localScale = startScale * newScale * UICatch.Get.RangeCoef;
    }
}
