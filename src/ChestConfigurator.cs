/*
 * Controls a networked chest on the map. SyncCreateChest makes every client store the chest-on-map
 * id and activation time, look up the bonus id, and mark the chest alive. The visual is hidden
 * from Awake until LateUpdate sees the clock pass the activation time. ApplyDamage on a live chest
 * marks it dead locally and asks the master client to run OnDeath. OnDeath processes the chest's
 * bonus, scatters one pickup per resulting artikul around the chest, and then destroys the chest.
 */
using System.Collections.Generic;
using engine.data;
using engine.helpers;
using engine.unity;
using UnityEngine;

public class ChestConfigurator : Photon.MonoBehaviour
{
    public GameObject chest;

    private bool _isAlive = false;

    private int _chestOnMapId;

    private int _bonusId;

    private double _timeActivate;

    /// <summary>
    /// Nine offsets on a 3 by 3 grid spaced 0.1 apart, each raised 0.1 above the chest; they also
    /// serve as launch directions for the pickups.
    /// </summary>
    private List<Vector3> roseOfWind = new List<Vector3>()
    {
        new Vector3(0.1f, 0.1f,-0.1f),
        new Vector3(0.1f, 0.1f,0),
        new Vector3(0.1f, 0.1f,0.1f),
        new Vector3(-0.1f,0.1f, -0.1f ),
        new Vector3(-0.1f,0.1f,0),
        new Vector3(-0.1f,0.1f,0.1f),
        new Vector3(0, 0.1f,-0.1f),
        new Vector3(0, 0.1f,0 ),
        new Vector3(0, 0.1f,0.1f ),
    };

    private void Awake()
    {
        Activate(false);
    }

    private void LateUpdate()
    {
        // Before the RPC arrives _timeActivate is 0, and the chest stays hidden.
        if (!chest.activeSelf && _timeActivate > 0 && _timeActivate <= Utility.Time)
        {
            Activate(true);
        }
    }

    public void ApplyDamage()
    {
        // Ignores hits before creation data arrives, after a failed lookup, and after the first
        // hit has already sent the death RPC.
        if (!_isAlive)
        {
            return;
        }
        ImDeath();
    }

    private void Activate(bool show)
    {
        chest.SetActive(show);
    }

    public void SyncCreateChest(int chestOnMapId, double timeActivate)
    {
        photonView.RPC("SyncCreateChestRPC", PhotonTargets.All, chestOnMapId, timeActivate);
    }

    private void ImDeath()
    {
        _isAlive = false;
        photonView.RPC("ImDeathRPC", PhotonTargets.MasterClient);
    }

    void OnCreateChest()
    {
        var data = ChestOnMapStorageData.Get.GetObjectByKey(_chestOnMapId);
        if (data == null)
        {
            return;
        }

        _bonusId = data.bonusId;
        _isAlive = true;
    }

    void OnDeath()
    {
        int cnt = 0;
        roseOfWind.Shuffle();
        var bonusResult = BonusController.Get.ProcessBonus(_bonusId).Apply(false);
        foreach (var artikulId in bonusResult.artikuls.Keys)
        {
            // Pickups cycle through the nine shuffled offsets, and each full round of nine rises
            // another 0.1; e.g. cnt 10 uses offset 1 lifted by 0.1.
            var pos = roseOfWind[cnt % 9];
            pos.y += (int)(cnt / 9f) * 0.1f;
            pos += transform.position;
            var boncusConfigurator = BonusMapController.Get.SpawnBonusOnMap(artikulId, pos);
            // The artikul id is passed where a bonus-on-map id is expected, so the two share one
            // numbering here.
            boncusConfigurator.SyncCreateBonus(artikulId);
            // The launch velocity is the unlifted offset times 50; e.g. (0.1, 0.1, 0) becomes (5,
            // 5, 0).
            boncusConfigurator.gameObject.GetComponent<Rigidbody>().velocity = roseOfWind[cnt % 9] * 50;
            cnt++;
        }

        PhotonNetwork.Destroy(gameObject);
    }

    private void OnPhotonPlayerConnected(PhotonPlayer connected)
    {
        if (PhotonNetwork.isMasterClient)
        {
            // The late joiner receives the stored activation time rather than a new one.
            photonView.RPC("SyncCreateChestRPC", connected, _chestOnMapId, _timeActivate);
        }
    }

    [PunRPC]
    void SyncCreateChestRPC(int chestOnMapId, double timeActivate)
    {
        _timeActivate = timeActivate;
        _chestOnMapId = chestOnMapId;
        OnCreateChest();
    }

    [PunRPC]
    void ImDeathRPC()
    {
        OnDeath();
    }
}
