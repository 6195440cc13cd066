/*
 * One slot of the fight calculator: labels for a creature's stats, a level input, and the creature
 * the slot holds.
 */
using System;
using TMPro;
using UnityEngine;
using Random = UnityEngine.Random;
using engine.unity;
using engine.helpers;

public class CalculatorCell : MonoBehaviour
{
    public UILabel nameMon;
    public UILabel element;
    public UILabel HP;
    public UILabel damage;
    public UIInput level;

    /// <summary>
    /// Null marks an empty slot, which the calculator leaves out of the teams.
    /// </summary>
    [HideInInspector]
    public PixelMonData pixelmonData;

    void Start()
    {
        nameMon.text = damage.text = HP.text = element.text = string.Empty;
        level.value = "1";

    }

    public void OnCellClick()
    {
    }

}
