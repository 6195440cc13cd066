/*
 * Holds a per-object respawn type, MY by default, settable in the Inspector.
 */
using UnityEngine;

using engine.unity;

public class RespawnUnitsConfigurator : MonoBehaviour
{
    #region VARIABLES

    public MapRespawnType RespawnType = MapRespawnType.MY;

    #endregion
}
