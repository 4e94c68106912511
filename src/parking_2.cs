/*
 * Check is static and shared by every parking_2 trigger; Pointer needs it true together with
 * parking.Check.
 */
using UnityEngine;
using UnityEngine.UI;



public class parking_2 : MonoBehaviour {

    public static bool Check = false;

    public parking_2()
    {

    }
   void OnTriggerEnter(Collider other){
        if (other.gameObject.tag == "Car") {
            Check = true;
        }
    }
    void OnTriggerExit(Collider other){
        if (other.gameObject.tag == "Car") {
            Check = false;
        }
    }
}
