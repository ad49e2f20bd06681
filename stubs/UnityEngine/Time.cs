// Stand-in for the Unity engine: Time, advanced by PlayerLoop.Step (scaled by timeScale; 0 pauses scaled time).
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale = 1f;

        internal static void Advance(float dt)
        {
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
            // Unlike Unity's wall clock, this advances only by each step's dt.
            realtimeSinceStartup += dt;
            frameCount++;
        }

        internal static void Reset()
        {
            deltaTime = unscaledDeltaTime = time = realtimeSinceStartup = 0f;
            frameCount = 0;
            timeScale = 1f;
        }
    }
}
