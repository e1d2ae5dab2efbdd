// Stand-in for the AI package's patrol component: no waypoints, it moves its object forward
// (along z) at patrolWalkSpeed units a second.
using UnityEngine;

public class PatrolBehavior : MonoBehaviour
{
	public float patrolWalkSpeed;

	void Update()
	{
		transform.position = transform.position + new Vector3(0, 0, patrolWalkSpeed * Time.deltaTime);
	}
}
