/// <summary>
/// Migrates the stored user data after the static data loads. This version of the data needs no
/// migration (UserController fills what older profiles lack), so there are no patches to apply.
/// </summary>
public class UserPatchesController
{
    private static UserPatchesController _instance = null;

    public static UserPatchesController Get
    {
        get { return _instance ?? (_instance = new UserPatchesController()); }
    }

    private UserPatchesController()
    {
    }

    public void ApplyPatches()
    {
    }
}
