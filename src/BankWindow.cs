/*
 * Modal bank window kept as one static instance. Show loads and shows it only when none exists,
 * and OnShow registers it and builds one BankBlock per configured block count. OnHide clears the
 * instance and drops the money subscription made in Init. The gem label follows the user's gem
 * balance through the money-changed event.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using engine.unity;
using engine.helpers;
using engine.integrations;

[GameWindowParams(BaseGameWindowType.BankWindow)]
public class BankWindow:BaseGameWindow {
	
	public UIScrollView scroll;
	public UIGrid grid;
	public BankBlock blockTemplate;

	public UILabel gems;

	private static BankWindow _instance = null;
	
	public static BankWindow Get {
		get {
			return _instance;
		}
	}
	
	public static bool IsShowWindow {
		get {
			return (_instance != null) && _instance.IsShow;
		}
	}

	public static void Show() {
		// _instance is set in OnShow and cleared in OnHide, so this blocks a second copy while one
		// is open.
		if(_instance != null)
			return;
		
		BankWindow window = BankWindow.Load("BankWindow") as BankWindow;
		window.Params.needFader = true;
		window.Params.allowTouchOutside = false;
		window.Params.queueType = WindowQueue.Type.New;
		window.InternalShow();
	}
	
	public static void HideWindow() {
		if(!IsShowWindow)
			return;
		
		_instance.Hide();
	}
		
	public override void OnShow() {
		base.OnShow();
		_instance = this;
		Init();
	}
	
	public override void OnHide() {		
		_instance = null;
		base.OnHide();
		
		UserController.Unsubscribe(UserController.EventType.USER_MONEY_CHANGED, OnUserMoneyChanged);
	}
	
	private void Init() {
		NGUITools.SetActive(blockTemplate.gameObject, false);
		// Called directly with null so the gem count shows before any change event arrives; the
		// handler ignores its argument.
		OnUserMoneyChanged(null);
		
		UserController.Subscribe(UserController.EventType.USER_MONEY_CHANGED, OnUserMoneyChanged);
		
		// Each block lists every position returned by GetBankPositions.
		for(int i=0; i<BankController.Get.BlockAmount; i++) {
			int blockNumber = i + 1;
			GameObject block = NGUITools.AddChild(grid.gameObject, blockTemplate.gameObject);
			block.name = string.Format("block_{0}", blockNumber);
			BankBlock blockComponent = block.GetComponent<BankBlock>();
			blockComponent.Init(i + 1);
		}
		
		grid.Reposition();
	}
	
	private IEnumerator RepositionTable() {
		yield return null;

		grid.Reposition();
		scroll.ResetPosition();
	}
	
	private void OnUserMoneyChanged(UserController.EventData eventData) {
		gems.text = UserController.Get.GetUserMoney(MoneyType.GEM).ToString();
	}
	
	public void OnClickFreeGems() {
		AdsController.Get.ShowAd(IntegrationEventAdPlace.BANK);
	}
}
