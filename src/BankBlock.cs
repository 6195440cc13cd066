/*
 * Init clones the hidden item template into the table once per bank position and sizes the
 * container for the rows, then a coroutine waits a frame before resizing the collider,
 * repositioning and turning on separator lines.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using engine.helpers;
using engine.unity;

public class BankBlock:MonoBehaviour {
	
	public UIWidget container;
	public UITable blockTable;
	public BankItem itemTemplate;
	
	private List<BankItem>	_items	= new List<BankItem>();
	
	public void Init(int blockNumber) {
		NGUITools.SetActive(gameObject, true);
		NGUITools.SetActive(itemTemplate.gameObject, false);
		
		List<BankData> positions = BankController.Get.GetBankPositions();
		int count = positions.Count;
		
		for(int i=0; i<count; i++) {
			GameObject item = NGUITools.AddChild(blockTable.gameObject, itemTemplate.gameObject);
			item.name = string.Format("item_{0}", i + 1);
			BankItem itemComponent = item.GetComponent<BankItem>();
			NGUITools.SetActive(item.gameObject, true);
			
			// The line flag is false in the first column: with 3 columns, items 0, 3 and 6 get no
			// line.
			itemComponent.SetData(positions[i], i + 1, (((i % blockTable.columns) > 0) ? true : false));
			
			_items.Add(itemComponent);
		}
					
		int bottom = (int)blockTable.padding.y;		
		// Rows assume 3 items per row, rounded up: 7 positions, item height 100 and padding 5 give
		// (100+5)*3 + 10 = 325.
		container.height = (itemTemplate.container.height + bottom) * ((count / 3) + ((count % 3 == 0) ? 0 : 1)) + (bottom * 2);
		StartCoroutine(ResizeCollider());
	}
	
	private IEnumerator ResizeCollider() {
		yield return null;

		container.ResizeCollider();
		blockTable.Reposition();
		yield return null;
		foreach(BankItem item in _items) {
			item.RefreshLine();
		}
	}	
}
