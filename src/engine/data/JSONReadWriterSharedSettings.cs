/*
 * Persists shared settings as a UTF-8 JSON file at PathToDir combined with FileName, writing and
 * parsing the settings' data dictionary directly.
 */
using System.IO;
using System.Text;

namespace engine.data
{  
    public sealed class JSONReadWriterSharedSettings : IReadWriterShredSettings
    {
        public JSONReadWriterSharedSettings(BaseSharedSettings settings) 
            : base(settings)
        {
        }

        string FullFilePath
        {
            get
            {
                string fileName = _settings.FileName;
                string pathToDir = _settings.PathToDir;

                return Path.Combine(pathToDir, fileName);
            }
        }

        public override void Save()
        {
            // Any exception from the write is caught and ignored, so Save never throws.
            try
            {
                File.WriteAllText(FullFilePath, _settings._data.ToJSON(), Encoding.UTF8);
            }
            catch (System.Exception)
            {

            }
        }

        public override void Load()
        {
            try
            {
                // A missing file leaves the current data untouched instead of clearing it.
                if (!File.Exists(FullFilePath))
                    return;

                _settings._data.ParseJSON(File.ReadAllText(FullFilePath, Encoding.UTF8));
            }
            catch (System.Exception)
            {

            }
        }
    }
}
