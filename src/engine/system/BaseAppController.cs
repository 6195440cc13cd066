/*
 * Abstract app controller with server info, init and reload hooks, and a static Instance that
 * subclasses set.
 */
using engine.network;

namespace engine.system
{
    public  abstract class BaseAppController
    {
        public ServerInfo SrvInfo;

        public abstract void Init();
        public abstract void ReloadApp();

        protected BaseAppController()
        {
            
        }

        public static BaseAppController Instance { get; protected set; }
    }
}
