/*
 * Carries the data passed when a fight window opens: the trainer's data and map point, a nick and
 * a cup count.
 */
using engine.unity;
using TMPro;
using UnityEngine;
using PixelmonList = System.Collections.Generic.List<PixelmonFightData>;

public class FightWindowParams : WindowShowParameters
{
    public TrainerData TrainerData;
    public TrainerPoint Trainer;
    public string nick;
    public int cups;

    public FightWindowParams(TrainerData TrainerData, TrainerPoint Trainer, string nick, int cups)
    {
        this.TrainerData = TrainerData;
        this.Trainer = Trainer;
        this.nick = nick;
        this.cups = cups;
    }
}
