// Stand-in for UnityEngine (Unity engine), headless: simulated time; each frame advances by a fixed step.
namespace UnityEngine
{
    public static class Time
    {
        private static double s_dTime;
        private static float s_fDeltaTime = 1f / 30f;
        private static int s_iFrameCount;

        /// <summary>Seconds of simulated time since the engine started (advanced at the start of each frame).</summary>
        public static float time
        {
            get { return (float)s_dTime; }
        }

        /// <summary>The fixed simulated frame step (EngineHost.DeltaTime sets it).</summary>
        public static float deltaTime
        {
            get { return s_fDeltaTime; }
        }

        public static int frameCount
        {
            get { return s_iFrameCount; }
        }

        internal static void SetDeltaTime(float fDeltaTime)
        {
            s_fDeltaTime = fDeltaTime;
        }

        internal static void Advance()
        {
            s_iFrameCount++;
            s_dTime += s_fDeltaTime;
        }

        internal static void ResetClock()
        {
            s_dTime = 0.0;
            s_iFrameCount = 0;
        }
    }
}
