using UnityEngine;


public class CamTrig : MonoBehaviour {


	public Transform Maincam;
	public GameObject[] meshBuildings;
	// Use this for initialization
	void Start () {
		// Only objects tagged when Start runs are collected; later ones never change.
		meshBuildings = GameObject.FindGameObjectsWithTag ("BuiTag");
		foreach(GameObject building in meshBuildings)
		{
			// Each tagged object needs a MeshRenderer, or this throws.
			building.GetComponent<MeshRenderer>().enabled =false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		Aiming ();
	}
	void Aiming()
	{	
		Ray ray = Maincam.GetComponent<Camera>().ViewportPointToRay(new Vector3(.5f,.5f, 0)); //Raypoint at middle of screen
		RaycastHit hit;
		
		// Hidden buildings keep their colliders, so the ray still hits them while their renderers
		// are off.
		if (Physics.Raycast(ray, out hit) && (hit.transform.tag == "BuiTag")) //if ray hits BuiTag
		{
			print (hit.transform.gameObject.name);
			foreach(GameObject building in meshBuildings)
			{
				building.GetComponent<MeshRenderer>().enabled =true; //meshRenderer is active
				
			}

		}
		if (Physics.Raycast(ray, out hit) && (hit.transform.tag == "Enemy")) //if ray hits Enemy
		{		
			print (hit.transform.gameObject.name);
			foreach(GameObject building in meshBuildings)
			{
				building.GetComponent<MeshRenderer>().enabled =true; //meshRenderer is active

			}
			
		}
	}
}
