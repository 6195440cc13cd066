using engine.operations;

/// <summary>
/// Connects to Photon when needed and completes once the client is in the lobby; Failed when the
/// connection cannot be made or is lost meanwhile.
/// </summary>
public class WaitPhotonConnectAndReadyOperation : BaseOperation
{
    public override void Start()
    {
        PhotonConnectController.Get.Connect();
    }

    public override void Update()
    {
        if (PhotonNetwork.insideLobby)
        {
            IsDone = true;
        }
        else if (!PhotonNetwork.connected && !PhotonNetwork.connecting)
        {
            Failed = true;
            IsDone = true;
        }
    }
}
