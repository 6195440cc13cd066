using engine.integrations;

using System.Collections.Generic;

/// <summary>
/// Shows the rewarded ad that AdsController asks for (SHOW_AD) through the ad SDK; a watched ad is
/// answered with SHOW_AD_COMPLETE, first to the listeners (the reward and the count), then to the
/// integrations (the analytics milestone).
/// </summary>
public sealed class AdsIntegration : IIntegration
{
	#region Methods

	private HashSet<IntegrationEventType> _listEventProcessing;

	public  AdsIntegration()
	{
		_listEventProcessing = new HashSet<IntegrationEventType>();
		_listEventProcessing.Add(IntegrationEventType.SHOW_AD);
	}

	public override HashSet<IntegrationEventType> 	ProcessingEvents()
	{
		return _listEventProcessing;
	}

	public override bool 							Init()
	{
		AdNetwork.Get.Finished += OnAdFinishedAction;
		return true;
	}

	public override void 							OnEvent(IntegrationEvent evnt)
	{
		if (evnt.TypeEvent == IntegrationEventType.SHOW_AD)
			AdNetwork.Get.Show();
	}

	private void 									OnAdFinishedAction()
	{
		SendCallback(IntegrationEventShowAdComplete.Get);
		IntegrationsManager.Get.SendEvent(IntegrationEventShowAdComplete.Get);
	}

	#endregion
}
