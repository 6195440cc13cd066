/*
 * Shows one bank offer. SetData stores the position data, looks up the in-app product by its key
 * and fills the amount, localized price and icon. The separator line stays hidden until BankBlock
 * calls RefreshLine after layout. A click buys the looked-up product by its id.
 */
using UnityEngine;
using System.Collections;
using engine.unity;
using engine.helpers;

public class BankItem:MonoBehaviour {
			
	public UIWidget container;
	public UITexture icon;
	public UILabel amount;
	public UILabel price;
	public UISprite line;
	
	private BankData _bankData = null;
	private UM_InAppProduct _productData = null;
	private int _posNumber = 0;
	private bool _showLine = false;
	
	public void SetData(BankData bankData, int posNumber, bool showLine) {
		_bankData = bankData;
		_posNumber = posNumber;
		_showLine = showLine;
		
		_productData = UM_InAppPurchaseManager.GetProductById(_bankData.key);
		
		UpdateItem();
	}

	public void UpdateItem() {
		// Without a matching product the item keeps the template's labels, and clicks do nothing.
		if(_bankData == null || _productData == null)
			return;
			
		amount.text = _bankData.moneyCount.ToString();
		price.text = _productData.LocalizedPrice;
		
		icon.mainTexture = Resources.Load(GetIconPath()) as Texture;
		
		NGUITools.SetActive(line.gameObject, false);
	}
	
	private string GetIconPath() {
		// Icons are capped at six, so position 8 loads bank_pos6.
		return string.Format(string.Format("{0}/{1}", ImageDefinitions.PathToBank, "bank_pos" + Mathf.Min(_posNumber, 6).ToString()));
	}
	
	public void RefreshLine() {
		NGUITools.SetActive(line.gameObject, _showLine);
	}
	
	private IEnumerator UpdateLine() {
		yield return null;
		NGUITools.SetActive(line.gameObject, false);
	}
	
	public void OnBtnClick() {
		if(_bankData == null || _productData == null)
			return;
	
		BankController.Get.PurchaseMoney(_productData.id);
	}
}
