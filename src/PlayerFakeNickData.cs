/*
 * Holds the nickname text asset and the cache of split lines that PlayerFakeDataController fills
 * and reads.
 */
using UnityEngine;

public class PlayerFakeNickData : MonoBehaviour
{
          [SerializeField]
          public TextAsset NicksResource;
          public string[] NicKNamesCache;

}
