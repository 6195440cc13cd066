/*
 * Shows a rewarded ad through the integrations manager and grants a reward that depends on where
 * the ad was requested from. ShowAd stores the place in a single field. AdShow then registers a
 * completion listener and sends the show-ad event. When the integration reports completion,
 * OnAdShowComplete removes that listener and hands off to AdShowComplete. The instance is a lazily
 * created singleton, so a second ShowAd before completion overwrites the stored place, and the
 * reward follows the latest request.
 */
using engine.controllers;
using engine.data;
using engine.integrations;

public sealed class AdsController
{
    private static AdsController _instance = null;

    public static AdsController Get {
        get { return _instance ?? (_instance = new AdsController()); }
    }

    private AdsController() { }

    private IntegrationEventAdPlace _adPlace;

    public void ShowAd(IntegrationEventAdPlace adPlace) {
        _adPlace = adPlace;
        AdShow();
    }


    private void AdShow() {
        // Removing before adding keeps a single registration even when ShowAd is called again
        // before the previous ad completes.
        IntegrationsManager.Get.RemoveListener(IntegrationEventType.SHOW_AD_COMPLETE, OnAdShowComplete);
        IntegrationsManager.Get.AddListener(IntegrationEventType.SHOW_AD_COMPLETE, OnAdShowComplete);
        IntegrationsManager.Get.SendEvent(IntegrationEventShowAd.Get);
    }

    private void OnAdShowComplete(IIntegration integ, IntegrationEvent _event) {
        IntegrationsManager.Get.RemoveListener(IntegrationEventType.SHOW_AD_COMPLETE, OnAdShowComplete);
        AdShowComplete();
    }

    private void AdShowComplete() {
        // The three bonus places differ only in which settings bonus is processed and applied.
        // COMMON instead gives the user CubesCntForAds of the cube artikul. Any other place grants
        // nothing, but the shown-ad count is still incremented below.
        switch (_adPlace) {
            case IntegrationEventAdPlace.MAP_POINT:
                BonusController.Get
                    .ProcessBonus(SettingsController.Get.LureBonusForADS)
                    .Apply(true);
                break;
            case IntegrationEventAdPlace.SHOP:
                BonusController.Get
                    .ProcessBonus(SettingsController.Get.ShopBonusForADS)
                    .Apply(true);
                break;
            case IntegrationEventAdPlace.BANK:
                BonusController.Get
                    .ProcessBonus(SettingsController.Get.BankBonusForADS)
                    .Apply(true);
                break;
            case IntegrationEventAdPlace.COMMON:
                var cnt     = SettingsController.Get.CubesCntForAds;
                var cubeArt = ArtikulController.Get.GetCubeData();
                UserArtikulController.Get.AddUserArtikulByArtikulId(cubeArt.id, cnt);
                break;
        }

        UserController.Get.AddAdShown();
    }
}
