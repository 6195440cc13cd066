using System;

namespace engine.unity
{
    /// <summary>
    /// Names the id of a window class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class GameWindowParamsAttribute : Attribute
    {
        public GameWindowParamsAttribute(BaseGameWindowType type)
        {
            Type = type;
        }

        public BaseGameWindowType Type { get; }
    }
}
