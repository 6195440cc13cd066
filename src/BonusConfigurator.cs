/*
 * Drives a networked pickup bonus on the map. SyncCreateBonus makes every client run
 * SyncCreateBonusRPC, which stores the bonus-on-map id and looks up its data. That lookup sets the
 * artikul id and schedules gravity after 0.3 seconds. When the local player touches the trigger,
 * the artikul is added and activated. _artikulID is then zeroed so this client cannot pick it up
 * twice, and the master client is asked to destroy the object. The master replays the id to
 * players who join later.
 */
using UnityEngine;

public class BonusConfigurator : Photon.MonoBehaviour
{
    public BoxCollider box;

    private int _artikulID;
    private int _bonusOnMapId;

    private void OnTriggerEnter(Collider collision)
    {
        var player = collision.gameObject.GetComponent<PlayerComponents>();
        // Only the local player's own object counts, and only after the data lookup gave a
        // positive artikul id.
        if (player != null && player.MapUnitsRegistrator.IsPlayer && player.playerPhoton.photonView.isMine &&  _artikulID > 0)
        {
            UserArtikulController.Get.AddUserArtikulByArtikulId(_artikulID, 1);
            UserController.Get.ActivateArticulInSlot(_artikulID);

            ImDeath();
        }
    }

    private void SetGravity()
    {
        gameObject.GetComponent<Rigidbody>().useGravity = true;
        box.enabled = true;
        // Velocity is zeroed 0.3 seconds after gravity turns on, which cuts short any launch speed
        // the spawner gave the pickup.
        Invoke("StopVelocity",0.3f);
    }

    private void StopVelocity()
    {
        gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
    }

    public void SyncCreateBonus(int bonusOnMapId)
    {
        photonView.RPC("SyncCreateBonusRPC", PhotonTargets.All, bonusOnMapId);
    }

    public void ImDeath()
    {
        _artikulID = 0;
        // Destruction runs on the master client, which calls PhotonNetwork.Destroy in OnDeath.
        photonView.RPC("ImDeathRPC", PhotonTargets.MasterClient);
    }

    private void OnCreateBonus()
    {
        var data = ArtikulController.Get.getBonusOnMapData(_bonusOnMapId);
        if (data == null)
        {
            return;
        }

        _artikulID = data.artikulId;
        Invoke("SetGravity", 0.3f);
        Invoke("RemoveBonus", data.lifeTime);

    }

    private void OnDeath()
    {
        PhotonNetwork.Destroy(gameObject);
    }

    private void OnPhotonPlayerConnected(PhotonPlayer connected)
    {
        if (PhotonNetwork.isMasterClient)
        {
            photonView.RPC("SyncCreateBonusRPC", connected, _bonusOnMapId);
        }
    }

    [PunRPC]
    void SyncCreateBonusRPC(int bonusOnMapId)
    {
        _bonusOnMapId = bonusOnMapId;
        OnCreateBonus();
    }
    [PunRPC]
    void ImDeathRPC()
    {

        OnDeath();
    }
}
