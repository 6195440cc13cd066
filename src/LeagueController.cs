/*
 * A lazily created singleton that answers league questions from the league storage data and the
 * current user's league. It looks up leagues by number or cup count, rolls the level a creature
 * gets, and applies cup changes after wins and losses. GetPixelmonLevelData rolls a level for the
 * creature's rarity from the current league's range and looks for it in the artikul's level list.
 * If that level is not there, it uses the user's own artikul level instead.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using engine.data;

public sealed class LeagueController
{
	private static LeagueController _instance = null;
	public static LeagueController Get
	{
		get{ return _instance ?? (_instance = new LeagueController()); }
	}
	
	public int MaxCups
	{
		// This is the upper cup bound of the highest league.
		get { return MaxLeague.needCupsMax; }
	}
	
	public LeagueData MaxLeague
	{
		get{ return GetLeague(LeagueStorageData.Get.maxLeague); }
	}
	
	public LeagueData CurrLeague
	{
		get{ return GetLeague(UserController.Get.CurrentUser.user.league); }
	}
	
	public LeagueData GetLeague(int leagueNumber)
	{
		return LeagueStorageData.Get.SearchUnique(0, leagueNumber);
	}
	
	public LeagueData GetLeagueByCups(int cups)
	{
		List<LeagueData> leagues = LeagueStorageData.Get.GetValues();
		// Leagues are checked in storage order, and the first inclusive range that holds the cups
		// wins; for example, 150 cups returns a league with range 100–199. Cups outside every
		// range, whether below or above, fall back to the max league.
		foreach (LeagueData ld in leagues)
		{
			if(cups >= ld.needCupsMin && cups <= ld.needCupsMax)
			{
				return ld;
			}
		}

		return MaxLeague;
	}

	public PixelmonLevelData GetPixelmonLevelData(PixelMonData pixelmonData)
	{		
		int calcLevel = 1;
		LeagueData leag = CurrLeague;
		PixelmonLevelData result = null;

		switch (pixelmonData.rarityType) {			
			case RarityType.COMMON:
				// Integer Random.Range excludes its upper bound, so adding 1 makes the max
				// reachable: a min of 3 and a max of 5 gives 3, 4 or 5. A rarity with no case
				// keeps level 1.
				calcLevel =  UnityEngine.Random.Range(leag.commonMonLevelMin, leag.commonMonLevelMax + 1);
				break;
			case RarityType.RARE:
				calcLevel = UnityEngine.Random.Range(leag.rareMonLevelMin, leag.rareMonLevelMax + 1);
				break;
			case RarityType.EPIC:
				calcLevel = UnityEngine.Random.Range(leag.epicMonLevelMin, leag.epicMonLevelMax + 1);
				break;
			case RarityType.LEGENDARY:
				// LEGENDARY rolls from the epic range.
				calcLevel =  UnityEngine.Random.Range(leag.epicMonLevelMin, leag.epicMonLevelMax + 1);
				break;
		} //switch

		// Ищем левел в приходящих данных
		List<PixelmonLevelData> pLevels = ArtikulController.Get.GetPixelMonDataByArtikulId(pixelmonData.id).levels;
		for (int i = 0; i < pLevels.Count; i++) {
			if(pLevels[i].level == calcLevel)
			{
				result = pLevels[i];
				break;
			}
		}

		// оставляет старый способ, ищем левел по артикулу покемона если не нашли
		if(result == null)
		{
			// This level also has to exist in pLevels; if neither level matches, null is returned.
			calcLevel = UserArtikulController.Get.GetUserArtikulLevel(pixelmonData.id);
			for (int i = 0; i < pLevels.Count; i++) {
				if(pLevels[i].level == calcLevel)
				{
					result = pLevels[i];
					break;
				}
			}
		}
		
		return result;
	}

	public int ProcessWin(bool onMap, out BonusResult bonusResult)
	{
		LeagueData leag = CurrLeague;
		// onMap picks the map-win bonus over the PvP-win bonus.
		bonusResult = BonusController.Get.ProcessBonus(onMap ? leag.winMapBonusId : leag.winPvpBonusId).Apply(true);
		int cups = UnityEngine.Random.Range(leag.winCupsMin, leag.winCupsMax + 1);

		UserController.Get.SetUserCups(cups);

		return cups;
	}

	public int ProcessLose(bool onMap)
	{
		LeagueData leag = CurrLeague;
		// The roll is negated, so a range of 5–10 passes and returns -5 to -10.
		int cups = -UnityEngine.Random.Range(leag.loseCupsMin, leag.loseCupsMax + 1);

		UserController.Get.SetUserCups(cups);

		return cups;
	}
}
