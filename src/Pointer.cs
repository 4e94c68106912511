/*
 * Runs the pickup and drop-off parking checks for a trigger, each filling its own progress image.
 * While a collider stays inside, the start image grows when parking.Check and parking_2.Check are
 * both true and shrinks otherwise. When it is full, the body is frozen, the start point is
 * destroyed and the Man starts walking. Once waitforPlayer has run, the end image fills the same
 * way from the EndParking flags; when it is full, mens spawns at positionend and
 * panal.levelcomplete follows two seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
public class Pointer : MonoBehaviour {
    public Image FillImage;
    public Image FillImage2;
 RCC_CarControllerV3 controller;
    public GameObject canvas;
	Rigidbody body;
    GameObject Startpoint;
    GameObject Endpoint;

    AnimPlay play;
    Animation Man;
    bool pickup;
    GameObject man;
    public PanalManager panal;

    bool dead;

    public GameObject gameover;
    public GameObject Play_panal;
    public GameObject steering_controls;
    public GameObject arrow_controls;

    public GameObject mens;

    public GameObject positionend;
    public bool startpointfalse;

    bool rectads;

    /// <summary>
    /// The Car, Man and StartPoint objects must exist and be active when this starts, since tag
    /// lookups skip inactive objects.
    /// </summary>
    void Start () {
		body = GetComponent<Rigidbody>();
		controller = GameObject.FindGameObjectWithTag("Car").GetComponent<RCC_CarControllerV3>();
        Man = GameObject.FindGameObjectWithTag ("Man").GetComponent<Animation>();
        play = GameObject.FindGameObjectWithTag ("Man").GetComponent<AnimPlay>();
        Startpoint = GameObject.FindGameObjectWithTag ("StartPoint");
        man = GameObject.FindGameObjectWithTag ("Man");
	}
	
	void Update () {
    
    }

    public void OnTriggerStay(Collider collider)
    {
        if(parking.Check && parking_2.Check)
        {
            // Each call adds 0.003 when both bays report the car and otherwise takes away 0.01.
            // Unity clamps fillAmount to 0–1, so from empty about 334 calls reach exactly 1, and
            // ten calls outside the bays take back 0.1.
            FillImage.fillAmount = FillImage.fillAmount + 0.003f;
        }
        else
        {
           
                FillImage.fillAmount = FillImage.fillAmount - 0.01f;
            
        }
        

        // Resetting the image to 0 and parking.Check to false keeps this block from firing again
        // on the next call.
        if (FillImage.fillAmount == 1) {
            parking.Check = false;
            FillImage.fillAmount = 0;
                ArrowDirection.collide =false;
            canvas.SetActive(false);
            body.isKinematic = true;
			body.velocity = Vector3.zero;
            Destroy (Startpoint);
            Man.enabled = true;
            play.walking ();
            play.move = true;
            pickup = true;
            
        }
        if (startpointfalse) {

            if (EndParking.Check2 && EndParking_2.Check2) {
                FillImage2.fillAmount = FillImage2.fillAmount + 0.003f;
            } else {

                FillImage2.fillAmount = FillImage2.fillAmount - 0.01f;

            }
            if (FillImage2.fillAmount == 1) {
                // EndPoint is looked up only now, just before it is destroyed.
                Endpoint = GameObject.FindGameObjectWithTag ("EndPoint");
                EndParking.Check2 = false;
                FillImage2.fillAmount = 0;
                body.isKinematic = true;
                body.velocity = Vector3.zero;
            PlayerPrefs.SetInt ("sound", 1);
                endmanins ();
                Destroy (Endpoint);
                steering_controls.SetActive (false);
                arrow_controls.SetActive (false);
                ArrowDirection.collide = true;
                StartCoroutine (levelComplete ());
            
            }
        }
    }
    /// <summary>
    /// WaitForSeconds counts scaled time, so the two-second delay only passes while timeScale is
    /// above zero.
    /// </summary>
    IEnumerator levelComplete(){
        steering_controls.SetActive (false);
        arrow_controls.SetActive (false);
        yield return new WaitForSeconds (2f);
        panal.levelcomplete ();
        startpointfalse = false;
       
    }

	/// <summary>
	/// Returns the car to physics and enables its controller and canvas; setting startpointfalse
	/// arms the end-point check in OnTriggerStay.
	/// </summary>
	public void waitforPlayer(){
		body.isKinematic = false;
		controller.enabled = true;
		canvas.SetActive(true);
        startpointfalse = true;

      	}

    void endmanins(){
        Instantiate (mens, positionend.transform.position, positionend.transform.rotation);
    }
    }
