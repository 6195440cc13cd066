/// <summary>
/// Offers static ShowPreloader and HidePreloader calls grouped under one class.
/// </summary>
public class WP8NativeUtils
{
	public static void ShowPreloader()
	{
		
	}
	
	public static void HidePreloader()
	{
		
	}
}
