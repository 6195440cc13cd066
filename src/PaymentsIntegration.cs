/*
 * Runs in-app purchases through the UM_InAppPurchaseManager billing client and checks Google Play
 * receipt signatures before reporting success. A PURCHASE_INAPP event goes from OnEvent to
 * PurchaseInapp. That method buys at once when the client is connected; otherwise it stores the
 * product id and connects first, and OnBillingConnectFinishedAction then resumes the stored
 * purchase. OnPurchaseFlowFinishedAction records every result with UserPaymentsController and
 * signals completion or failure. It also rebroadcasts completed purchases so other integrations
 * receive them.
 */
using engine.helpers;
using engine.integrations;

using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using SimpleJSON;
using System;

public sealed class PaymentsIntegration : IIntegration
{
	#region Methods

	/// <summary>
	/// Holds at most one product id waiting for a connection. A newer request made while
	/// disconnected replaces it, and it is cleared after every connection attempt.
	/// </summary>
	private string						_productId;
	private HashSet<IntegrationEventType> _listEventProcessing;
	private readonly string 			publicKey;

	public  PaymentsIntegration()
	{
		_listEventProcessing = new HashSet<IntegrationEventType>();
		_listEventProcessing.Add(IntegrationEventType.PURCHASE_INAPP);

		publicKey = "<RSAKeyValue><Modulus>YOUR_GOOGLE_PLAY_PUBLIC_KEY_MODULUS</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
	}

	public override HashSet<IntegrationEventType> 	ProcessingEvents()
	{
		return _listEventProcessing;
	}

	public override bool 							Init()
	{
		UM_InAppPurchaseManager.Client.OnServiceConnected += OnBillingConnectFinishedAction;
		UM_InAppPurchaseManager.Client.OnPurchaseFinished += OnPurchaseFlowFinishedAction;

		UM_InAppPurchaseManager.Client.Connect();
		
		return true;
	}

	private void 									OnBillingConnectFinishedAction(UM_BillingConnectionResult result)
	{
		// The handler removes itself, so it runs once for each subscription made by Init or
		// PurchaseInapp.
		UM_InAppPurchaseManager.Client.OnServiceConnected -= OnBillingConnectFinishedAction;
		
		if (result.isSuccess)
		{
			if (_productId != null)
			{
				PurchaseInapp(_productId);
			}
		}

		_productId = null;
	}

	private bool                                    Verify(string purchaseJson, string base64Signature, string xmlPublicKey)
	{
		using (RSACryptoServiceProvider provider = new RSACryptoServiceProvider())
		{
			try
			{
				// Any failure to parse the key, decode the base64 signature or verify lands in the
				// catch and counts as unverified.
				provider.FromXmlString(xmlPublicKey);
				var signature = System.Convert.FromBase64String(base64Signature);
				SHA1Managed sha = new SHA1Managed();
				byte[] data = Encoding.UTF8.GetBytes(purchaseJson);
				// Checks an RSA signature over the UTF-8 bytes of the purchase JSON, using SHA-1
				// as the hash.
				return provider.VerifyData(data, sha, signature);
			}
			catch (Exception)
			{
			}
			return false;
		}
	}

	private void 									OnPurchaseFlowFinishedAction(UM_PurchaseResult result) {

		// A successful result whose signature does not verify is treated as a failure. Failed
		// results skip verification and go to the else branch.
		if (result.isSuccess && !Verify(result.Google_PurchaseInfo.OriginalJson, result.Google_PurchaseInfo.Signature, publicKey))
		{
            UserPaymentsController.Get.AddPayment(result, true);
            IntegrationEventPurchaseInappFail.Get.ProductId = result.product.id;
            SendCallback(IntegrationEventPurchaseInappFail.Get);
		}
		else
		{
            UserPaymentsController.Get.AddPayment(result, false);
            if (result.isSuccess)
            {
                IntegrationEventPurchaseInappComplete.Get.TransactionId = result.TransactionId;
                IntegrationEventPurchaseInappComplete.Get.ProductId = result.product.id;
                IntegrationEventPurchaseInappComplete.Get.CurrencyCode = result.product.CurrencyCode;
                IntegrationEventPurchaseInappComplete.Get.ActualPrice = result.product.ActualPrice;
                SendCallback(IntegrationEventPurchaseInappComplete.Get);
                // Also passed to IntegrationsManager.SendEvent so that integrations handling
                // PURCHASE_INAPP_COMPLETE see the purchase.
                IntegrationsManager.Get.SendEvent(IntegrationEventPurchaseInappComplete.Get);
            }
            else
            {
                IntegrationEventPurchaseInappFail.Get.ProductId = result.product.id;
                SendCallback(IntegrationEventPurchaseInappFail.Get);
            }
		}
    }

	public override void 							OnEvent(IntegrationEvent evnt)
	{
		var type = evnt.TypeEvent;
		switch (type)
		{	
			case IntegrationEventType.PURCHASE_INAPP:
			{
				// The cast assumes that PURCHASE_INAPP events are IntegrationEventPurchaseInapp.
				var productId = (evnt as IntegrationEventPurchaseInapp).ProductId;
				PurchaseInapp(productId);
				break;
			}
		}
	}

	private void PurchaseInapp(string productId)
	{
		if (UM_InAppPurchaseManager.Client.IsConnected)
		{
			UM_InAppPurchaseManager.Client.Purchase(productId);
		}
		else
		{
			_productId = productId;

			UM_InAppPurchaseManager.Client.OnServiceConnected += OnBillingConnectFinishedAction;
			UM_InAppPurchaseManager.Client.Connect();
		}
	}

	#endregion
}
