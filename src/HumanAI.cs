using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Walks a pedestrian in a loop through Points using a NavMeshAgent.
/// </summary>
public class HumanAI : MonoBehaviour
{
    public Transform[] Points;
    Animator Anim;

   

    int DestPoint;
    NavMeshAgent agent;
    void Start()
    {
        Anim = GetComponent<Animator>();
       

        agent = GetComponent<NavMeshAgent>();
        NextPoint();
    }


    void Update()
    {
        // Within 0.7 units of the target counts as arrived and sets the next point; while a new
        // path is pending, the remaining distance is not yet its own.
        if (!agent.pathPending && agent.remainingDistance < 0.7f)
            NextPoint();

    }
    void NextPoint()
    {
        // With no points, the agent keeps no destination and this returns every frame.
        if (Points.Length == 0)
            return;


        agent.destination = Points[DestPoint].position;

        // Wraps to zero after the last point, e.g. with 3 points the order is 0, 1, 2, 0.
        DestPoint = (DestPoint + 1) % Points.Length;


    }
}
