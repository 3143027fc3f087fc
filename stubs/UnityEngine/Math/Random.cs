// Stand-in for UnityEngine (Unity engine), headless: UnityEngine.Random, a xorshift128 generator
// with a fixed default seed so that runs repeat. Range(int,int) excludes max, Range(float,float)
// and value include both ends.
namespace UnityEngine
{
    public static class Random
    {
        internal const int m_iDefaultSeed = 12345;

        private static uint m_iS0;
        private static uint m_iS1;
        private static uint m_iS2;
        private static uint m_iS3;

        static Random()
        {
            InitState(m_iDefaultSeed);
        }

        /// Restarts the sequence from the given seed; the same seed gives the same numbers.
        public static void InitState(int seed)
        {
            m_iS0 = (uint)seed;
            m_iS1 = m_iS0 * 1812433253u + 1u;
            m_iS2 = m_iS1 * 1812433253u + 1u;
            m_iS3 = m_iS2 * 1812433253u + 1u;
        }

        private static uint NextUInt()
        {
            uint t = m_iS0 ^ (m_iS0 << 11);
            m_iS0 = m_iS1;
            m_iS1 = m_iS2;
            m_iS2 = m_iS3;
            m_iS3 = m_iS3 ^ (m_iS3 >> 19) ^ t ^ (t >> 8);
            return m_iS3;
        }

        /// A number from 0 to 1, both included.
        public static float value
        {
            get { return (NextUInt() & 0x7FFFFFu) / 8388607f; }
        }

        /// An integer from min (included) to max (excluded); min when they are equal. If max is below
        /// min the range runs the other way: from max (excluded) to min (included).
        public static int Range(int min, int max)
        {
            if (min < max)
            {
                return (int)(min + (long)(NextUInt() % (uint)((long)max - min)));
            }
            if (min > max)
            {
                return (int)(min - (long)(NextUInt() % (uint)((long)min - max)));
            }
            return min;
        }

        /// A number from min to max, both included.
        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }
    }
}
