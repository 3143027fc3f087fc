// Stand-in for UnityEngine.AI (Unity navigation), headless: the agent walks straight toward its destination at `speed`.
namespace UnityEngine.AI
{
    /// <summary>
    /// No navmesh: SetDestination makes the agent move in a straight line toward the point at
    /// `speed` each frame (turning at once to face its way) until it gets there. Acceleration,
    /// radius, height and areaMask are kept but do not change the walk.
    /// </summary>
    public sealed class NavMeshAgent : Behaviour
    {
        private Vector3 m_vDestination;
        private bool m_bHasPath;
        private Vector3 m_vVelocity;

        public float speed { get; set; } = 3.5f;
        public float acceleration { get; set; } = 8f;
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public int areaMask { get; set; } = -1;

        public Vector3 velocity
        {
            get { return m_vVelocity; }
        }

        public bool SetDestination(Vector3 target)
        {
            if (!isActiveAndEnabled)
            {
                Debug.LogError("\"SetDestination\" can only be called on an active agent.");
                return false;
            }
            m_vDestination = target;
            m_bHasPath = true;
            return true;
        }

        internal override void EngineUpdate(float fDeltaTime)
        {
            if (!m_bHasPath)
            {
                m_vVelocity = Vector3.zero;
                return;
            }
            Vector3 vPos = transform.position;
            Vector3 vTo = m_vDestination - vPos;
            float fDistance = vTo.magnitude;
            float fStep = speed * fDeltaTime;
            if (fDistance < 1e-4f)
            {
                m_bHasPath = false;
                m_vVelocity = Vector3.zero;
                return;
            }
            Vector3 vDir = vTo / fDistance;
            if (fStep >= fDistance)
            {
                fStep = fDistance;
                m_bHasPath = false;
            }
            transform.position = vPos + vDir * fStep;
            m_vVelocity = fDeltaTime > 0f ? vDir * (fStep / fDeltaTime) : Vector3.zero;
            if (vDir.x != 0f || vDir.z != 0f)
            {
                transform.rotation = Quaternion.LookRotation(new Vector3(vDir.x, 0f, vDir.z));
            }
        }

        internal override void EngineOnDisable()
        {
            m_bHasPath = false;
            m_vVelocity = Vector3.zero;
        }
    }
}
