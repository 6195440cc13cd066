namespace engine.helpers
{
    public static class HashtableExtension
    {
        /// <summary>
        /// The value under key when it is a T or its text parses as one; else defaultValue.
        /// </summary>
        public static T GetCustomProperties<T>(this ExitGames.Client.Photon.Hashtable table, string key, TryParseHandler<T> parser, T defaultValue)
        {
            object value;
            if (!table.TryGetValue(key, out value) || value == null)
            {
                return defaultValue;
            }
            if (value is T)
            {
                return (T)value;
            }
            T result;
            return parser(value.ToString(), out result) ? result : defaultValue;
        }
    }
}
