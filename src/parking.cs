/*
 * Check is static, so every parking trigger shares it: a Car entering any one sets it and leaving
 * any one clears it.
 */
using UnityEngine;
using UnityEngine.UI;



public class parking : MonoBehaviour {

    public static bool Check = false;

    public parking()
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
