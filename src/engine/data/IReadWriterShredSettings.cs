/*
 * Base for back ends that save and load the data of the BaseSharedSettings they hold.
 */
namespace engine.data
{
    public abstract class IReadWriterShredSettings
    {
        protected BaseSharedSettings _settings;

        protected IReadWriterShredSettings(BaseSharedSettings settings)
        {
            _settings = settings;
        }

        public abstract void Save();
        public abstract void Load();
    }
} 
