/*
 * Switches the loaded map between its day and night looks. The static colours and textures are
 * loaded from Resources once, when the class is first used. ResetScene stores the chosen time on
 * MapScreen, then finds objects by tag. Roads get a shader colour, buildings and barriers the
 * house texture, quads the ground texture and sky objects the sky texture, and fog is enabled with
 * the matching colour. Any value other than Day gets the night variant.
 */
using System.IO;
using UnityEngine;

public class MapDayNightController  
{
	/// <summary>
	/// These are 0–1 RGBA values; road colours go into the _ColorRili shader property and fog
	/// colours into RenderSettings.
	/// </summary>
	public static Color roadDayColor = new Color(0.12f, 0.12f, 0.12f, 1);
	public static Color roadNightColor = new Color(0.31f, 0.41f, 0.5f, 1);

	public static Color fogDayColor = new Color(1.0f, 0.91f, 0.67f, 1);
	public static Color fogNightColor = new Color(0.9f, 0.92f, 1, 1);
	
	//BUILDINGS
	public static Texture buildingsDayTexture = Resources.Load(Path.Combine("Textures", "House")) as Texture;
	/// <summary>
	/// A resource that cannot be found leaves its field null, and that null is then assigned as the
	/// texture.
	/// </summary>
	public static Texture buildingsNightTexture = Resources.Load(Path.Combine("Textures", "HouseNight")) as Texture;
	
	//GRASS
	public static Texture quadDayTexture = Resources.Load(Path.Combine("Textures", "Ground01")) as Texture;
	public static Texture quadNightTexture = Resources.Load(Path.Combine("Textures", "GroundNight01")) as Texture;

	//SKY
	public static Texture skyDayTexture = Resources.Load(Path.Combine("Textures", "sky_day")) as Texture;
	public static Texture skyNightTexture = Resources.Load(Path.Combine("Textures", "sky_Night")) as Texture;

	public static void ResetScene(ActionStreetMap.Explorer.Themes.DayTime currentDayTime)
	{
		MapScreen.currentDayTime = currentDayTime;
		//--------------
		// ROADS
		//--------------
		GameObject[] roads = GameObject.FindGameObjectsWithTag("osm.road");
		Color roadColor = (currentDayTime == ActionStreetMap.Explorer.Themes.DayTime.Day) ? roadDayColor : roadNightColor; 
		foreach (var obj in roads)
		{
			// Roads, buildings and barriers keep their mesh on the first child, so childless ones
			// are skipped.
			if(obj.transform.childCount == 0)
				continue;
			
			MeshRenderer rend = obj.transform.GetChild(0).GetComponent<MeshRenderer>();
			if (rend != null)
			{					
				// Reading .material gives each renderer its own material instance, so only this
				// object changes.
				rend.material.SetColor("_ColorRili", roadColor);
			}
		}
		
		//BUILDINGS
		Texture bulildingTexture = (currentDayTime == ActionStreetMap.Explorer.Themes.DayTime.Day) ? buildingsDayTexture : buildingsNightTexture; 
		
		GameObject[] buildings = GameObject.FindGameObjectsWithTag("osm.building");
		foreach (var obj in buildings)
		{
			if(obj.transform.childCount == 0)
				continue;
			
			MeshRenderer rend = obj.transform.GetChild(0).GetComponent<MeshRenderer>();
			if (rend != null)
			{				
				rend.material.mainTexture = bulildingTexture;
			}
		}
		
		GameObject[] barriers = GameObject.FindGameObjectsWithTag("osm.barrier");
		foreach (var obj in barriers)
		{
			if(obj.transform.childCount == 0)
				continue;
			
			MeshRenderer rend = obj.transform.GetChild(0).GetComponent<MeshRenderer>();
			if (rend != null)
			{				
				rend.material.mainTexture = bulildingTexture;
			}
		}
		
		//GRASS
		Texture quadTexture = (currentDayTime == ActionStreetMap.Explorer.Themes.DayTime.Day) ? quadDayTexture : quadNightTexture; 
		
		// Quads and sky objects carry the renderer on the object itself, not on a child.
		GameObject[] quads = GameObject.FindGameObjectsWithTag("Quad");
		foreach (var obj in quads)
		{
			MeshRenderer rend = obj.GetComponent<MeshRenderer>();
			if (rend != null)
			{				
				rend.material.mainTexture = quadTexture;
			}
		}

		//SKY
		Texture skyTexture = (currentDayTime == ActionStreetMap.Explorer.Themes.DayTime.Day) ? skyDayTexture : skyNightTexture; 
		
		GameObject[] skyList = GameObject.FindGameObjectsWithTag("Sky");
		foreach (var obj in skyList)
		{
			MeshRenderer rend = obj.GetComponent<MeshRenderer>();
			if (rend != null)
			{				
				rend.material.mainTexture = skyTexture;
			}
		}

		//FOG
		RenderSettings.fogColor = (currentDayTime == ActionStreetMap.Explorer.Themes.DayTime.Day) ? fogDayColor : fogNightColor;
		// Fog is switched on for both day and night; only its colour differs.
		RenderSettings.fog = true;
	}
}
