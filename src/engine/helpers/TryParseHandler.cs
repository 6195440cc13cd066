namespace engine.helpers
{
    /// <summary>
    /// A TryParse method such as double.TryParse.
    /// </summary>
    public delegate bool TryParseHandler<T>(string value, out T result);
}
