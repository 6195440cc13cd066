/*
 * Shows the kill-cam screen when the own player is removed during a fight, and respawns the player
 * through RespawnUnitsController, keeping the returned id.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using UnityEngine.Events;

using engine.unity;
using engine.controllers;

using DG.Tweening;

public sealed class PlayerRespawnController
{
    public int myPhotonID;

    #region CONSTRUCT

    public PlayerRespawnController()
    {
        MapUnitsController.Get.Subscribe(MapUnitsController.EventType.REMOVE_MY_PLAYER, RemovePlayer);
    }

    #endregion
    #region PRIVATE

    /// <summary>
    /// A removal outside the IN_FIGHT state shows nothing.
    /// </summary>
    private void RemovePlayer(MapUnitsController.MapUnitsEventArgs obj)
    {
        if (AppStateController.Get.CurrentState == AppStateController.States.IN_FIGHT)
            KillCamScreen.Get.Show();
    }
    #endregion
    #region METHODS

    public void RespawnPlayer()
	{
		myPhotonID = RespawnUnitsController.Get.RespawnPlayer();
	}

    #endregion
}
