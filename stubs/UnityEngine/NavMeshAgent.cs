// Stand-in for UnityEngine.AI (Unity navigation), headless: the agent walks straight toward its destination at `speed`
// and stays on the scene's navmesh, a flat floor rectangle at height 0 (EngineHost.NavMeshArea).
namespace UnityEngine.AI
{
    /// <summary>
    /// SetDestination makes the agent move in a straight line toward the point at `speed` each
    /// frame (turning at once to face its way) until it gets there, on the floor. While enabled it
    /// keeps its object's x and z on the scene's navmesh area, whatever moved it; a scene without
    /// one lets it go anywhere. Acceleration, radius, height and areaMask are kept but do not
    /// change the walk.
    /// </summary>
    public sealed class NavMeshAgent : Behaviour
    {
        /// <summary>The scene's navmesh floor in x (x, width) and z (y, height); null: none.</summary>
        internal static Rect? s_pArea;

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
            KeepOnArea();
            if (!m_bHasPath)
            {
                m_vVelocity = Vector3.zero;
                return;
            }
            Vector3 vPos = transform.position;
            if (s_pArea.HasValue)
            {
                vPos.y = 0f;
            }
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
            KeepOnArea();
            m_vVelocity = fDeltaTime > 0f ? vDir * (fStep / fDeltaTime) : Vector3.zero;
            if (vDir.x != 0f || vDir.z != 0f)
            {
                transform.rotation = Quaternion.LookRotation(new Vector3(vDir.x, 0f, vDir.z));
            }
        }

        private void KeepOnArea()
        {
            if (!s_pArea.HasValue)
            {
                return;
            }
            Rect pArea = s_pArea.Value;
            Vector3 vPos = transform.position;
            float x = Mathf.Clamp(vPos.x, pArea.x, pArea.x + pArea.width);
            float z = Mathf.Clamp(vPos.z, pArea.y, pArea.y + pArea.height);
            if (x != vPos.x || z != vPos.z)
            {
                transform.position = new Vector3(x, vPos.y, z);
            }
        }

        internal override void EngineOnDisable()
        {
            m_bHasPath = false;
            m_vVelocity = Vector3.zero;
        }
    }
}
