/*
 * Persists shared settings in Unity PlayerPrefs as one JSON string stored under the settings'
 * FileName as its key. PathToDir is not used.
 */
using System;
using UnityEngine;

namespace engine.data
{  
    public sealed class PlayerPrefsWriterSharedSettings : IReadWriterShredSettings
    {
        public PlayerPrefsWriterSharedSettings(BaseSharedSettings settings)
            : base(settings)
        {
        }
   
        string FieldName
        {
            get
            {
                return _settings.FileName;
            }
        }

        public override void Save()
        {
            try
            {
                PlayerPrefs.SetString(FieldName, _settings._data.ToJSON());
                // Writes the preferences to disk now rather than waiting for the application to
                // quit.
                PlayerPrefs.Save();
            }
            catch (Exception)
            {
            }
        }

        public override void Load()
        {
            try
            {
                var field = FieldName;
                // Without the key, nothing is parsed and the data keeps its current contents.
                if (!PlayerPrefs.HasKey(field))
                    return;

                _settings._data.ParseJSON(PlayerPrefs.GetString(field));
            }
            catch (Exception)
            {
            }
        }
    }
}
