using engine.operations;

/// <summary>
/// Connects to Photon when needed and completes once the client is in the lobby; Failed when the
/// connection cannot be made or is lost meanwhile.
/// </summary>
public class WaitPhotonConnectAndReadyOperation : BaseOperation
{
    private bool _isConnectAsked;

    protected internal override void Update()
    {
        if (!_isConnectAsked)
        {
            _isConnectAsked = true;
            PhotonConnectController.Get.Connect();
        }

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
