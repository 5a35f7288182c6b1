/*
 * Walks the character through waypoints with a NavMeshAgent while playing "Walk"; each
 * "Next"-tagged trigger it enters sends it to the following waypoint.
 */
using UnityEngine;
using UnityEngine.AI;

public class Police : MonoBehaviour {
	public Animation anim;
	public int Next;
	private NavMeshAgent agent;
	public Transform[] agentWayC;
	void Start () {
		anim = GetComponent<Animation> ();
		agent = GetComponent<NavMeshAgent> ();		
		agent.SetDestination (agentWayC [Next].position);	
		anim.Play("Walk");	
	}
	void Update () {
		
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Next"){
			Next++;
			// Wraps from 4 to 0, so only the first five waypoints are visited.
			if(Next > 4)
			{
				Next = 0;
			}
			agent.SetDestination(agentWayC[Next].position);
				
		}
	}
}
