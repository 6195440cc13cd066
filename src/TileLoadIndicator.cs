/*
 * Shows an animated tile-loading indicator while tile loads are outstanding. It counts
 * TILE_LOAD_START against TILE_CREATE events and hides the indicator one second after the count
 * returns to zero. It subscribes in Awake and unsubscribes in OnDestroy.
 */
using System.Collections;
using UnityEngine;
using ActionStreetMap.Core;

public class TileLoadIndicator : MonoBehaviour
{
    public Animation indicator;
    UISprite _indicatorSprite;

    int _counter;

    /*---------------------*/

    void Awake()
    {
        indicator.gameObject.SetActive(false);
        _indicatorSprite = indicator.GetComponent<UISprite>();
        ASMController.Subscribe(ASMController.EventType.TILE_LOAD_START, OneEnableIndicator);
        ASMController.Subscribe(ASMController.EventType.TILE_CREATE, OneDisableIndicator);
    }

    void OneEnableIndicator(BaseASMEventData obj)
    {
        // Tinted green when the controller reports the reserved URL in use, white otherwise; the
        // tint is refreshed on every start.
        _indicatorSprite.color = ASMController.Get.IsReservedUsingUrl ? Color.green : Color.white;
        // Plays the animation only on the 0-to-1 step, so overlapping loads do not restart it.
        if (_counter++ == 0)
        {
            indicator.gameObject.SetActive(true);
            indicator.Play("TileLoadIndicator");
        }
    }

    void OneDisableIndicator(BaseASMEventData obj)
    {
        // Decrements and clamps at zero, so an extra create event cannot push the count negative.
        _counter = Mathf.Max(0, _counter -= 1);
        if (_counter == 0)
        {
            StartCoroutine(DisableIndicator());
        }
    }

    IEnumerator DisableIndicator()
    {
        yield return new WaitForSeconds(1);
        // Example: two starts give 2; two creates give 0 and start the wait; a new start within
        // the second gives 1, so the indicator stays visible.
        if (_counter == 0)
        {
            indicator.gameObject.SetActive(false);
        }
    }

    void OnDestroy()
    {
        ASMController.Unsubscribe(ASMController.EventType.TILE_LOAD_START, OneEnableIndicator);
        ASMController.Unsubscribe(ASMController.EventType.TILE_CREATE, OneDisableIndicator);
    }
}
