/*
 * Makes a map point for a wild pixelmon. SetPixelMonData, called by the spawn controller,
 * initialises the point for its tile, applies the data's lifetime and hides it. OnClickPoint turns
 * a tap into a message, an escape or the catch screen, depending on distance and visibility.
 */
using DG.Tweening;
using engine.helpers;
using UnityEngine;

public class PixelMonPoint : MapGamePoint
{
    public GameObject RootBone;
    
    PixelMonData _pixelMonData;
    public PixelMonData pixelMonData
    {
        get { return _pixelMonData; }
    }

    
    public void SetPixelMonData(int i, int j, PixelMonData pixelMonData_)
    {
        _unknownColliderRadius = 3f;
        Init(i, j);
        _pixelMonData = pixelMonData_;
        SetlifeTime(_pixelMonData.lifeTimeOnMap);
        // Random jitter of up to 1 unit on x and z for the unknown container.
        unknowContainer.transform.localPosition +=
            new Vector3(UnityEngine.Random.Range(-1f, 1f), 0, UnityEngine.Random.Range(-1f, 1f));
        DisappearPoint();
    }

    public void OnClickPoint()
    {
        float distance = _playerTransform.position.GetFlatDistance(transform.position);
        // Compares the flat ground distance with the spawn controller's pickup distance; a hidden
        // point that is too far away gets the unknown-mon message instead of the distance message.
        if (distance > MapPointSpawnController.minInteractionMonDistance)
        {
            if (!Visible) MessageWindow.Show(new MessageWindowParams(LocalizationManager.GetTranslate("unknown_mon.info"),
                    LocalizationManager.GetTranslate("unknown_mon.title")));
            else MessageWindow.Show(new MessageWindowParams(LocalizationManager.GetTranslate("mon_to_far_away.info"),
                    LocalizationManager.GetTranslate("mon_to_far_away.title")));
            return;
        }

        // A hidden point within range does nothing.
        if (Visible && distance <= MapPointSpawnController.minInteractionMonDistance)
        {
            float rand = UnityEngine.Random.Range(0f, 100f);
            // The escape roll falls in [0, 100): a runAwayChance of 25 escapes about one tap in
            // four, and never before firstInitSpawn is set.
            if (rand < pixelMonData.runAwayChance && UserController.Get.CurrentUser.settings.firstInitSpawn)
            {
                DestroyMapGamePoint();
                NotifyController.Get.Push(new NotifyData
                {
                    type = NotifyType.PIXEMON_ESCAPE,
                    text = LocalizationManager.GetTranslate("ui.notify.pixelmon_escape")
                });
                return;
            }

            CatchScreen.Get.Show(new UICatchParameters
            {
                pixelMonData = this.pixelMonData,
                pixelMon = this
            });
        }
    }
}
