/*
 * Keeps a list of brake-zone transforms and draws each one in the Scene view as a translucent red
 * box.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("BoneCracker Games/Realistic Car Controller/AI/RCC AI Brake Zones Container")]
public class RCC_AIBrakeZonesContainer : MonoBehaviour {

    public List<Transform> brakeZones = new List<Transform>();

    void OnDrawGizmos(){

        for (int i = 0; i < brakeZones.Count; i++){

            // With the zone's local-to-world matrix set, a cube drawn at the origin follows the
            // zone's position, rotation and scale; each entry needs a BoxCollider.
            Gizmos.matrix = brakeZones[i].transform.localToWorldMatrix;
            Gizmos.color = new Color(1f, 0f, 0f, .25f);
            Vector3 size = brakeZones[i].GetComponent<BoxCollider>().size;
            Gizmos.DrawCube(Vector3.zero, size);

        }

    }

}
