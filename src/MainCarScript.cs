/*
 * Runs a two-stage parking check every frame. While both start-side static flags are true, the
 * first fill bar grows by 0.01 per frame; otherwise it shrinks. A full first bar freezes the body,
 * spawns a passenger, shows the end point and hides the start point 0.4 seconds later. The
 * end-side flags fill a second bar that, when full, freezes the body and shows the next button.
 * NextLevelOpen then swaps to the following level object and re-aims the arrow at its tagged start
 * and end points.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MainCarScript : MonoBehaviour {
    public Image FillImage, FillImage2;
    public GameObject[] Cars;
    public GameObject startPoint, EndPoint, NextButton;
    GameObject StartPointArrow, EndPointArrow;
    public ArrowDirection Arrow;
    public GameObject[] Level;
    int i;
    int Score;
    public Text ShowScoreText;
    AnimPlay play;
    public GameObject Drop_Person, destroy_Person_Position;
    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
        CheckParking();
    }
    void CheckParking()
    {
        // The fill changes per frame, not per second; at 60 fps an empty bar fills in about 100
        // frames, and Image keeps fillAmount within 0..1.
        if (parking.Check && parking_2.Check)
        {
            FillImage.fillAmount += 0.01f;
           
        }
        else
        {
            FillImage.fillAmount -= 0.01f;
            
        }
        if(FillImage.fillAmount == 1)
        {
            
            EnpPointScript.body.isKinematic = true;
            man();
            // Clearing the flag and emptying the bar makes this block run once per arrival instead
            // of every frame.
            parking.Check = false;
            FillImage.fillAmount = 0;
            EndPoint.SetActive(true);
            ArrowDirection.collide = false;
            StartCoroutine(StartPointfalse());
        }
        if (EndParking.Check2 && EndParking_2.Check2)
        {
            FillImage2.fillAmount += 0.01f;            
        }
        else
        {
            FillImage2.fillAmount -= 0.01f;           
        }
        if(FillImage2.fillAmount == 1)
        {
            EndParking.Check2 = false;
            FillImage2.fillAmount = 0;
            EnpPointScript.body.isKinematic = true;
            NextButton.SetActive(true);
        }
    }
    IEnumerator StartPointfalse()
    {
        yield return new WaitForSeconds(0.4f);
        startPoint.SetActive(false);
    }
    /// <summary>
    /// Level must hold an entry after the current one; tags are looked up after activation because
    /// FindGameObjectWithTag returns only active objects.
    /// </summary>
    public void NextLevelOpen()
    {
        Level[i].SetActive(false);
        i++;
        Level[i].SetActive(true);
        EnpPointScript.body.isKinematic = false;
        NextButton.SetActive(false);
        ArrowDirection.collide = true;
        StartPointArrow = GameObject.FindGameObjectWithTag("StartPoint");
        EndPointArrow = GameObject.FindGameObjectWithTag("EndPoint");
        Arrow.target = StartPointArrow.transform;
        Arrow.target_1 = EndPointArrow.transform;
    }
    public void ScoreAdd()
    {
        // Each call adds 5 points and refreshes the score text.
        Score = Score + 5;
        ShowScoreText.text = Score.ToString();
    }
    private void man()
    {
        Instantiate(Drop_Person, destroy_Person_Position.transform.position, destroy_Person_Position.transform.rotation);
    }
}
