/*
 * Makes a map point for a rival trainer. SetTrainerData initialises the point for its tile, shows
 * it, rolls its team from the bot bonus and starts a coroutine that fills in a random nick and cup
 * count a frame later. OnClickPoint opens the fight window for this point once the player owns a
 * pixelmon and stands within the interaction distance.
 */
using DG.Tweening;
using engine.helpers;
using engine.unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TrainerPoint : MapGamePoint
{
    public string nick; // fake!
    public int cups; // fake!

    TrainerData _trainerData;
    List<PixelMonData> _trainerMons = new List<PixelMonData>();


    public TrainerData trainernData
    {
        get { return _trainerData; }
    }

    public List<PixelMonData> TrainerMons
    {
        get { return _trainerMons; }
    }

    public void SetTrainerData(int i, int j, TrainerData trainerData)
    {
        _trainerData = trainerData;
        Init(i, j);
        SetlifeTime(_trainerData.lifeTimeOnMap);
        AppearPoint();

        // Cleared first so that a repeated call replaces the team; each artikul is added as many
        // times as its value, e.g. {4: 2} gives two entries of the same data.
        _trainerMons.Clear();
        BonusResult result = BonusController.Get.ProcessBonus(SettingsController.Get.BotPixelMonBonus);
        foreach (var a in result.artikuls)
        {
            for (int c = 0; c < a.Value; ++c)
            {
                _trainerMons.Add(ArtikulController.Get.GetPixelMonDataByArtikulId(a.Key));
            }
        }

        
        // The animator runs only on devices that are not low-end.
        meshContainer.GetComponent<Animator>().enabled = !engine.system.ISystemInfo.Get.IsLowDevice;
        StartCoroutine(SetEnemyFakeData());
    }

    IEnumerator SetEnemyFakeData()
    {
        // nick and cups keep their previous values until a frame after this call.
        PlayerFakeDataController.Get.РаботайБлядь();
        yield return null;
        nick = PlayerFakeDataController.Get.GetRandomNickName(12);
        cups = PlayerFakeDataController.Get.GetRandomCups();
    }

    public void OnClickPoint()
    {
        if (UserPixelmonController.Get.GetUserPixelMons().Count == 0)
        {
            MessageWindow.Show(new MessageWindowParams(LocalizationManager.GetTranslate("trainer_no_pokemon.info"),
                LocalizationManager.GetTranslate("trainer_no_pokemon.title")));
            return;
        }

        float distance = _playerTransform.position.GetFlatDistance(transform.position);
        // Uses the same pickup distance as wild pixelmon.
        if (distance > MapPointSpawnController.minInteractionMonDistance)
        {
            MessageWindow.Show(new MessageWindowParams(LocalizationManager.GetTranslate("trainer_to_far_away.info"),
                LocalizationManager.GetTranslate("trainer_to_far_away.title")));
            return;
        }

        // A hidden trainer within range opens nothing.
        if (Visible && distance <= MapPointSpawnController.minInteractionMonDistance)
        {
            FightWindow.Show(new FightWindowParams(this.trainernData, this, nick, cups));
        }
    }
}
