/*
 * Wraps an in-app init status code, passing success to the base result only for code 0, and
 * exposes the product list.
 */
using System;
using System.Collections.Generic;

public class WP8_InAppsInitResult : WP8_Result 
{
	
	public WP8_InAppsInitResult(int statusCode) : base(statusCode == 0) {}
	

	[Obsolete("This property is deprecated. Use 'Products' property instead")]
	public List<WP8ProductTemplate> products {
		get {
			return Products;
		}
	}
	
	public List<WP8ProductTemplate>  Products {
		get {
			// Read live from WP8InAppPurchasesManager.Instance on each access, not captured when
			// the result was built.
			return WP8InAppPurchasesManager.Instance.Products;
		}
	}
}
