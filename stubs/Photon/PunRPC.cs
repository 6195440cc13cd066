// Stand-in for Photon PUN's PunRPC: marks a method that PhotonView.RPC may call.
[System.AttributeUsage(System.AttributeTargets.Method)]
public class PunRPC : System.Attribute
{
}
