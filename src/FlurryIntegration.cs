/*
 * Forwards selected game events to Flurry analytics. The constructor fixes the set of event types
 * this integration handles. Init starts the Flurry session and has to run before OnEvent makes any
 * Flurry calls. Counters from the current user's stats are reported only when they land exactly on
 * fixed milestones. A purchase is reported to the payments controller as sent only after Flurry
 * confirms it recorded the event.
 */
using engine.helpers;
using engine.integrations;

using System.Collections.Generic;

using Analytics;

public class FlurryIntegration : IIntegration
{
	#region Properties

	private const string IOSApiKey 		= "YOUR_FLURRY_IOS_API_KEY";
	private const string AndroidApiKey  = "YOUR_FLURRY_ANDROID_API_KEY";

	/// <summary>
	/// ProcessingEvents hands out this same set instance, and it matches the cases OnEvent handles.
	/// </summary>
	private HashSet<IntegrationEventType> _listEventProcessing;

	#endregion

	#region Methods

	private const string EventShowAds 			= "show_ad";
	private const string EventTrainerFight 		= "trainer_fight";
	private const string EventPokemonCaught 	= "pokemon_caught";
	private const string EventMetersWalked 		= "meters_walked";
	private const string EventPurchaseInapp 	= "purchase_inapp";

	public  FlurryIntegration()
	{
		_listEventProcessing = new HashSet<IntegrationEventType>();
		_listEventProcessing.Add(IntegrationEventType.AUTH);
		_listEventProcessing.Add(IntegrationEventType.SHOW_AD_COMPLETE);
		_listEventProcessing.Add(IntegrationEventType.TRAINER_FIGHT);
		_listEventProcessing.Add(IntegrationEventType.POKEMON_CAUGHT);
		_listEventProcessing.Add(IntegrationEventType.METERS_WALKED);
		_listEventProcessing.Add(IntegrationEventType.PURCHASE_INAPP_COMPLETE);
	}

	public override HashSet<IntegrationEventType> 	ProcessingEvents()
	{
		return _listEventProcessing;
	}

	public override bool 							Init()
	{
		// Logging is silenced before the session starts, and the app version is logged right after
		// it.
		Flurry.Instance.SetLogLevel(LogLevel.None); 
		Flurry.Instance.StartSession(IOSApiKey, AndroidApiKey);
		Flurry.Instance.LogAppVersion(AppVersion.VersionName);
		return true;
	}

	public override void 							OnEvent(IntegrationEvent evnt)
	{
		switch (evnt.TypeEvent)
		{
			case IntegrationEventType.AUTH:
			{
				// The default of 0 is used when no id is stored, and 0 is treated as no user, so
				// no id is sent.
				var userId = SharedSettings.Get.GetValue<int>("serverUserId", 0);
				if (userId == 0)
					return;
				Flurry.Instance.LogUserID(userId.ToString());
				break;
			}
			case IntegrationEventType.SHOW_AD_COMPLETE:
			{
				if (UserController.Get.CurrentUser != null)
				{
					// Each counter case needs a current user because the value comes from that
					// user's stats; with no user, the event is dropped.
					TrySendCountEvent(EventShowAds, UserController.Get.CurrentUser.stats.adsShown);
				}
				break;
			}
			case IntegrationEventType.TRAINER_FIGHT:
			{
				if (UserController.Get.CurrentUser != null)
				{
					TrySendCountEvent(EventTrainerFight, UserController.Get.CurrentUser.stats.trainersFight);
				}
				break;
			}
			case IntegrationEventType.POKEMON_CAUGHT:
			{
				if (UserController.Get.CurrentUser != null)
				{
					TrySendCountEvent(EventPokemonCaught, UserController.Get.CurrentUser.stats.pokemonsCaught);
				}
				break;
			}
			case IntegrationEventType.METERS_WALKED:
			{
				if (UserController.Get.CurrentUser != null)
				{
					TrySendMetersEvent(EventMetersWalked, UserController.Get.CurrentUser.stats.metersWalked);
				}
				break;
			}
			case IntegrationEventType.PURCHASE_INAPP_COMPLETE:
			{
				if (UserController.Get.CurrentUser != null)
				{
					// This relies on PURCHASE_INAPP_COMPLETE events being
					// IntegrationEventPurchaseInappComplete, because the cast result is used
					// directly.
					TrySendPurchaseInappEvent(EventPurchaseInapp, evnt as IntegrationEventPurchaseInappComplete);
				}
				break;
			}
		}
	}

	private void 									TrySendCountEvent(string eventName, int count)
	{
		// Only the milestones 1, 3, 5, 10, 30 and 50 are logged; a count of 4 or 51 sends nothing.
		if (count == 1 || count == 3 || count == 5 || count == 10 || count == 30 || count == 50)
		{
			Flurry.Instance.LogEvent(eventName, new Dictionary<string, string>
			{
				{"count", count.ToString()}
			});
		}
	}

	private void 									TrySendMetersEvent(string eventName, int meters)
	{
		// Anything past the last milestone exits early. Values up to 11000 reach the exact match
		// below, where 2000 is logged and 2500 is not.
		if (meters > 11000)
		{
			return;
		}
		if (meters == 100 || meters == 500 || meters == 1000 || meters == 2000 || meters == 3000 || 
			meters == 4000 || meters == 5000 || meters == 6000 || meters == 7000 || meters == 8000 ||
			meters == 9000 || meters == 10000)
		{
			Flurry.Instance.LogEvent(eventName, new Dictionary<string, string>
			{
				{"meters", meters.ToString()}
			});
		}
	}

	private void 									TrySendPurchaseInappEvent(string eventName, IntegrationEventPurchaseInappComplete evnt)
	{
		// A null or empty transaction id skips the event, since that id is what marks the purchase
		// as reported afterwards.
		if (evnt.TransactionId == null || evnt.TransactionId == string.Empty)
		{
			return;
		}
		var recordStat = Flurry.Instance.LogEvent(eventName, new Dictionary<string, string>
		{
			{"product_id", evnt.ProductId},
			{"currency_code", evnt.CurrencyCode},
			{"price", evnt.ActualPrice}
		});
		// Only a Recorded status marks the transaction as sent; any other status leaves it
		// unmarked.
		if (recordStat == EventRecordStatus.Recorded)
		{
			UserPaymentsController.Get.FlurryStatSent(evnt.TransactionId);
		}
	}
	#endregion
}
