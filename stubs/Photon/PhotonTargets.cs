// Stand-in for Photon PUN's PhotonTargets: who runs an RPC.
public enum PhotonTargets
{
    All,
    MasterClient,
}
