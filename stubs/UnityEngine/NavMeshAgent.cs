// Stand-in for UnityEngine.AI (Unity navigation), headless: the agent walks straight toward its destination at `speed`.
namespace UnityEngine.AI
{
    /// <summary>
    /// No navmesh: SetDestination makes the agent move in a straight line toward the point at
    /// `speed` each frame (turning to face its way), stopping within stoppingDistance.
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
        public float stoppingDistance { get; set; }
        public int areaMask { get; set; } = -1;
        public bool isStopped { get; set; }
        public bool updateRotation { get; set; } = true;

        public Vector3 destination
        {
            get { return m_bHasPath ? m_vDestination : transform.position; }
            set { SetDestination(value); }
        }

        public bool hasPath
        {
            get { return m_bHasPath; }
        }

        public Vector3 velocity
        {
            get { return m_vVelocity; }
        }

        public float remainingDistance
        {
            get { return m_bHasPath ? Vector3.Distance(transform.position, m_vDestination) : 0f; }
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

        public void ResetPath()
        {
            m_bHasPath = false;
            m_vVelocity = Vector3.zero;
        }

        public bool Warp(Vector3 newPosition)
        {
            transform.position = newPosition;
            m_bHasPath = false;
            m_vVelocity = Vector3.zero;
            return true;
        }

        internal override void EngineUpdate(float fDeltaTime)
        {
            if (!m_bHasPath || isStopped)
            {
                m_vVelocity = Vector3.zero;
                return;
            }
            Vector3 vPos = transform.position;
            Vector3 vTo = m_vDestination - vPos;
            float fDistance = vTo.magnitude;
            float fStep = speed * fDeltaTime;
            if (fDistance <= stoppingDistance || fDistance < 1e-4f)
            {
                m_bHasPath = false;
                m_vVelocity = Vector3.zero;
                return;
            }
            Vector3 vDir = vTo / fDistance;
            if (fStep >= fDistance - stoppingDistance)
            {
                fStep = fDistance - stoppingDistance;
                m_bHasPath = false;
            }
            transform.position = vPos + vDir * fStep;
            m_vVelocity = fDeltaTime > 0f ? vDir * (fStep / fDeltaTime) : Vector3.zero;
            if (updateRotation && (vDir.x != 0f || vDir.z != 0f))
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
