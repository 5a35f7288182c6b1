/*
 * When a collider tagged Car enters this trigger, the object attaches itself to the Helicopter,
 * switches LookAtTargetController to its end targets through the shared static Next, and shows the
 * lift canvas for five seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LifterC : MonoBehaviour
{
    public static bool isPicked=false;

    public Transform _lift;
    
    public GameObject canvasLift;


    void Start()
    {
        isPicked=false;
        // Overwrites any Inspector value; the scene needs an object named exactly Helicopter.
        _lift=GameObject.Find("Helicopter").transform;
        
    }
    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.CompareTag("Car"))
        {
            isPicked=true;                  // переключаем триггер
            transform.SetParent(_lift);      // делаем игровой объект дочерним для вертолета, что бы он   вертелся вместе с ним
            print("True lift");
            // A solid collider stops this object from acting as a trigger after the pickup.
            transform.GetComponent<BoxCollider>().isTrigger=false;
            // Next is static, so every LookAtTargetController switches to aiming at endT.
            LookAtTargetController.Next=1;
                            StartCoroutine("wait1");

        }
    }

    IEnumerator wait1()
    {
        
        
        canvasLift.SetActive(true);  
        transform.GetComponent<ParticleSystem> ().loop = false;

        yield return new WaitForSeconds (5);

        canvasLift.SetActive(false);

    }

}
