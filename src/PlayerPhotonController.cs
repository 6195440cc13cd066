/*
 * Wraps the player's Photon view. Its public methods send death and NPC setup to all clients, and
 * chest additions to the master client only. The matching RPC handlers raise C# events for local
 * listeners. It also tracks ownership in IsMine and, on the master client, counts joined players
 * in a room property.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using engine.helpers;
using engine.unity;

public class PlayerPhotonController : Photon.MonoBehaviour
{
    public bool IsMine { get; private set; }
    public event System.Action OnImDead;
    public event System.Action<int> OnInitNPCData;
    private PlayerComponents _PlayerComponents;

    private PlayerComponents PlayerComponents
    {
        get
        {
            if (_PlayerComponents == null)
            {
                _PlayerComponents = GetComponent<PlayerComponents>();
            }

            return _PlayerComponents;
        }
    }

    private void Awake()
    {
        OnMasterClientSwitched(null);
    }

    public void InitNPCData(int npcId)
    {
        photonView.RPC("InitNPCDataRPC", PhotonTargets.All, npcId);
    }

    public void ImDead()
    {
        photonView.RPC("ImDeadRPC", PhotonTargets.All);
    }

    public void AddChest(int chestOnMapId, Vector3 newPos, int ownerId)
    {
        photonView.RPC("AddChestRPC", PhotonTargets.MasterClient, chestOnMapId, newPos, ownerId);
    }

    void OnPhotonPlayerConnected(PhotonPlayer connected)
    {
        PlayerComponents.playerStateController.DispatchNewPhotonPlayerConnected();

        if (PhotonNetwork.isMasterClient && PlayerComponents.playerPhoton.photonView.isMine && PlayerComponents.MapUnitsRegistrator.IsPlayer)
        {
            // Guarded so that only the master client's own local player object updates the count,
            // by reading, incrementing and writing back the room property.
            int connectedPlayer = PhotonNetwork.room.customProperties.GetCustomProperties<int>("MaxConnectedPlayer", int.TryParse, 0);
            connectedPlayer++;
            ExitGames.Client.Photon.Hashtable customProperties = new ExitGames.Client.Photon.Hashtable() { { "MaxConnectedPlayer", connectedPlayer } };
            PhotonNetwork.room.SetCustomProperties(customProperties);
        }
    }

    void OnMasterClientSwitched(PhotonPlayer newMasterClient)
    {
        // Awake calls this with null to set IsMine at start, and Photon calls it again whenever
        // the master client changes.
        IsMine = photonView.isMine;
    }

    [PunRPC]
    void InitNPCDataRPC(int npcID)
    {
        // An RPC received with no subscribers is ignored instead of throwing.
        if(OnInitNPCData == null)
        {
            return;
        }

        OnInitNPCData(npcID);
    }

    [PunRPC]
    void ImDeadRPC()
    {
        if(OnImDead == null)
        {
            return;
        }

        OnImDead();
    }
}
