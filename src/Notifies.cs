using UnityEngine;
using engine.unity;

/// <summary>
/// The in-game notification feed: shows the messages pushed to NotifyController one after another
/// on its label, each for a few seconds.
/// </summary>
public class Notifies : MonoSingleton<Notifies>
{
    private const float ShowSeconds = 3f;

    private UILabel _label;
    private float _timeLeft;

    protected override void Init()
    {
        _label = new GameObject("NotifyLabel").AddComponent<UILabel>();
        _label.transform.parent = transform;
        _label.gameObject.SetActive(false);
    }

    void Update()
    {
        _timeLeft -= Time.deltaTime;
        if (_timeLeft > 0f)
            return;

        NotifyData data = NotifyController.Get.Pop();
        _label.gameObject.SetActive(data != null);
        if (data == null)
            return;

        _label.text = data.text;
        _timeLeft = ShowSeconds;
    }
}
