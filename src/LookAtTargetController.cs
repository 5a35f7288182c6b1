/*
 * Each frame, turns this object toward this level's Target entry, or its endT entry once Next
 * becomes 1.
 */
using UnityEngine;
using MadLevelManager; 

public class LookAtTargetController : MonoBehaviour
{
    public Transform[] Target;
    public static int Next = 0;
    public int levelIndex;
     public Transform[] endT;
    void Awake()
    {
        // The parsed number indexes both Target and endT.
        levelIndex = int.Parse(MadLevel.arguments);
    }
	// Use this for initialization
	void Start ()
    {
        
         Next = 0;
        
	}
	
	// Update is called once per frame
	void Update ()
    {
        if(Next==0)
        {
        transform.LookAt(Target[levelIndex]);
        
        }
         if(Next==1)
        {
            transform.LookAt(endT[levelIndex]); 
        }

	}
}
