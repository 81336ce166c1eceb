using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Drives a vehicle in a loop through points and stops it while a player or enemy is inside its
/// trigger.
/// </summary>
public class MoveObjects : MonoBehaviour
{
    public Transform[] points;
    private int destPoint;
    NavMeshAgent agent;
    Animation Anim;
    wheelRotate wheelRotateScript;
    public bool Break;

    // Use this for initialization
    void Start()
    {
        wheelRotateScript = FindObjectOfType<wheelRotate>();
        agent = GetComponent<NavMeshAgent>();
        Anim = GetComponent<Animation>();
        // Without auto-braking the agent does not slow near each point, so the route flows without
        // stops.
        agent.autoBraking = false;
        GotoNextPoint();
    }

    void GotoNextPoint()
    {
        if (points.Length == 0)
            return;

        agent.destination = points[destPoint].position;

        destPoint = (destPoint + 1) % points.Length;
    }

    // Update is called once per frame
    void Update()
    {
        

        // Choose the next destination point when the agent gets
        // close to the current one, once its path is ready; a stopped (disabled) agent is
        // not asked.
        if (agent.enabled && !agent.pathPending && agent.remainingDistance < 0.5f)
        {
            GotoNextPoint();
        }

       



    }


    void OnTriggerEnter (Collider other)
    {
        if(other.gameObject.tag == "Player" || other.gameObject.tag == "Enemy")
        {
            // Expects the first four children to be the wheels, each with a wheelRotate; fewer
            // children throws.
            for(int a = 0; a < 4; a++)
            {
                transform.GetChild(a).GetComponent<wheelRotate>().enabled = false;
            }

            wheelRotateScript.enabled = false;
            // Disabling the agent halts movement until the exit.
            agent.enabled = false;
        }
    }
    void OnTriggerExit (Collider other)
    { 
   
        if (other.gameObject.tag == "Player" || other.gameObject.tag == "Enemy")
        {
            for (int a = 0; a < 4; a++)
            {
                transform.GetChild(a).GetComponent<wheelRotate>().enabled = true;
            }

            // Re-enabling restores movement and the wheelRotate disabled on entry.
            wheelRotateScript.enabled = true;
            agent.enabled = true;
        }
    }
}
