// Stand-in for the Unity engine: the navigation mesh agent, which moves its transform straight toward its
// destination at its speed each frame (no mesh, no obstacles).
namespace UnityEngine
{
    public class NavMeshAgent : MonoBehaviour
    {
        public float speed = 3.5f;
        public float stoppingDistance;
        bool m_Stopped;
        Vector3 m_Destination;
        bool m_HasPath;

        public Vector3 destination { get { return m_Destination; } set { SetDestination(value); } }

        public bool SetDestination(Vector3 target)
        {
            m_Destination = target;
            m_HasPath = true;
            return true;
        }

        public float remainingDistance { get { return m_HasPath ? Vector3.Distance(transform.position, m_Destination) : 0f; } }

        public void Stop() { m_Stopped = true; }
        public void Resume() { m_Stopped = false; }

        void Update()
        {
            if (!m_HasPath || m_Stopped || remainingDistance <= stoppingDistance) return;
            Vector3 next = Vector3.MoveTowards(transform.position, m_Destination, speed * Time.deltaTime);
            Vector3 step = next - transform.position;
            if (new Vector3(step.x, 0f, step.z).sqrMagnitude > 1e-8f) transform.rotation = Quaternion.LookRotation(new Vector3(step.x, 0f, step.z));
            transform.position = next;
        }
    }

    public class NavMeshObstacle : Behaviour { }
}
