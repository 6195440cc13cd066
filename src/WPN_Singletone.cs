using UnityEngine;

public class WPN_Singletone <T> : MonoBehaviour where T : MonoBehaviour 
{
	private static T _instance;
	public static T instance 
	{
		get {
			// In Unity a destroyed instance compares equal to null, so it is looked up again or
			// recreated.
			if(_instance == null) {
				_instance = FindObjectOfType(typeof(T)) as T;
				if(_instance == null)
				{
					// We HAVE TO ADD GameObject!! To prevent assets disposer call FORBIDDEN methods of Unity API!!
					// There is special set of FORBIDDEN Unity API methods that shold not be called from threaded context
					// COMPONENTS (COMPONENT) METHOD IS ONE OF THEM!!!
					_instance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
			}
			return _instance;
		}
	}

	/// <summary>
	/// Checks only the cached field. It never searches the scene or creates an instance.
	/// </summary>
	public static bool HasInstance
	{
		get
		{ 
			if (_instance == null)
				return false;
			
			return true;
		}
	}

}
