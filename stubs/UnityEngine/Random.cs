// Stand-in for the Unity engine: Random. The int Range excludes max; the float Range includes both ends.
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random _random = new System.Random();

        public static int Range(int min, int max)
        {
            return min + (int)System.Math.Floor(_random.NextDouble() * ((long)max - min));
        }

        public static float Range(float min, float max)
        {
            return min + (float)(_random.Next(0, int.MaxValue) / (double)(int.MaxValue - 1)) * (max - min);
        }
    }
}
