/*
 * A map point that, when clicked, removes itself and requests a map-point ad if the player is
 * close enough. SetADS places and reveals it; otherwise a too-far message is shown.
 */
using ActionStreetMap.Infrastructure.Reactive;
using ActionStreetMap.Unity.Game;
using UnityEngine;

using engine.helpers;

public class ADSPoint : MapGamePoint
{	
	bool _ADS;
	public bool ADS
	{
		get{return _ADS;}
	}

	public void SetADS(int i, int j)
	{		
		Init(i, j);
		
		_ADS = true;
				
		AppearPoint();
	}

	public void OnClickPoint()
	{
		float d = Vector3Extension.GetFlatDistance(this._playerTransform.position, base.transform.position);						
		
		// The distance is flat, so height differences are ignored. A distance above the limit
		// stops here with the message, and a distance equal to the limit still counts as close.
		if (d > MapPointSpawnController.minInteractionMonDistance)
		{			
			MessageWindow.Show(new MessageWindowParams(LocalizationManager.GetTranslate("ads_to_far_away.info"), LocalizationManager.GetTranslate("ads_to_far_away.title"), string.Empty, null, "OK", null, "CANCEL", MessageWindowParams.MessageWndType.MESSAGE_ONLY_TYPE, KeyCode.None, engine.unity.WindowController.GameEvent.UNUSED));											
			return;
		}			
		
		
		// The point is destroyed first and then the ad is requested.
		if (this.Visible && d <= MapPointSpawnController.minInteractionMonDistance)
		{						
			DestroyMapGamePoint();									
			AdsController.Get.ShowAd(engine.integrations.IntegrationEventAdPlace.MAP_POINT);
		}
	}

}
