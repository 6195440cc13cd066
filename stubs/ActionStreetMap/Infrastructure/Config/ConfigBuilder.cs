// Stand-in for ActionStreetMap: ConfigBuilder, which builds the map's settings (only the defaults here).
using System;
using System.Collections.Generic;

namespace ActionStreetMap.Infrastructure.Config
{
    public class ConfigBuilder
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        /// <summary> Default settings: tiles of 100 metres. </summary>
        public static ConfigBuilder GetDefault()
        {
            var builder = new ConfigBuilder();
            builder._values["tile/size"] = 100f;
            return builder;
        }

        public IConfigSection Build()
        {
            return new ConfigSection(new Dictionary<string, object>(_values));
        }

        private class ConfigSection : IConfigSection
        {
            private readonly Dictionary<string, object> _values;

            public ConfigSection(Dictionary<string, object> values)
            {
                _values = values;
            }

            public float GetFloat(string path)
            {
                return Convert.ToSingle(_values[path]);
            }
        }
    }
}
