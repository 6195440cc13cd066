/*
 * Marks a chest spawn point; groupId is set in the editor, and the hidden fields are filled at run
 * time by BonusMapController.
 */
using System.Collections.Generic;
using UnityEngine;

public class BonusMapPoint : MonoBehaviour
{
    [HideInInspector]
    public List<ChestSpawnData> chestSpawntData;

    [HideInInspector]
    public int delay;
    public string groupId;
}
