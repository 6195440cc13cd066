/*
 * Registers its object with MapUnitsController each time the object is enabled, and unregisters it
 * each time it is disabled. UnitType must be set before enabling, since it selects the list and
 * the event.
 */
using UnityEngine;

using engine.unity;

public class MapUnitsRegistrator : MonoBehaviour
{
    #region VARIABLES

    public MapUnitsType UnitType        = MapUnitsType.MY_PLAYER;
    
    PlayerComponents    playerComponents = null;

    #endregion
    #region PROPERTY

    /// <summary>
    /// True only for the own-player and command-player types.
    /// </summary>
    public bool IsPlayer
    {
        get
        {
            return UnitType == MapUnitsType.MY_PLAYER || UnitType == MapUnitsType.MY_COMMAND_PLAYER;
        }
    }
    #endregion
    #region METHODS

    private void OnEnable()
    {
        playerComponents = GetComponent<PlayerComponents>();
        
        RegisterPlayer();
    }

    private void OnDisable()
    {
        MapUnitsController.Get.UnregistrationUnitOnMap(gameObject);
    }

    private void RegisterPlayer()
    {
        MapUnitsController.Get.RegistrationUnitOnMap(gameObject);
    }

    #endregion
}
