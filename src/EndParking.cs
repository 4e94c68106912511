/*
 * Sets the shared static Check2 true when a collider tagged Car enters this trigger and false when
 * one exits.
 */
using UnityEngine;
using UnityEngine.UI;



public class EndParking : MonoBehaviour {

    public static bool Check2 = false;

    public EndParking()
    {

    }
   void OnTriggerEnter(Collider other){
        if (other.gameObject.tag == "Car") {
            Check2 = true;
        }
    }
    void OnTriggerExit(Collider other){
        if (other.gameObject.tag == "Car") {
            Check2 = false;
        }
    }
}
