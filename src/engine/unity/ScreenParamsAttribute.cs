using System;

namespace engine.unity
{
    /// <summary>
    /// Names the id of a screen class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ScreenParamsAttribute : Attribute
    {
        public ScreenParamsAttribute(BaseGameScreenType type)
        {
            Type = type;
        }

        public BaseGameScreenType Type { get; }
    }
}
