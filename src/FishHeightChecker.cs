/*
 * Each physics step, switches the player between underwater and surface modes by comparing its
 * local height with 331. Above that height, flight control is turned off, global gravity goes to
 * -140, the tagged underwater particles are hidden, a short splash sound plays and waterOut plays.
 * Below it, control, normal gravity and the particles return, and waterFx shows only within 11
 * units under the line.
 */
using UnityEngine;
using System.Collections;

public class FishHeightChecker : MonoBehaviour
{
    public static bool insideWater =true;
    public GameObject[] underwaterParticles;

    public AudioSource waterUpSound;
    public GameObject upJoy;

    public GameObject waterFx;

    public RainCameraController waterOut = new RainCameraController();



    
	
	// Use this for initialization
	void Start ()
	{
	    underwaterParticles = GameObject.FindGameObjectsWithTag("UnderwaterParticles");
	}

    /// <summary>
    /// Set for the 1.5 seconds the sound coroutine runs, so consecutive frames above the line start
    /// the sound only once.
    /// </summary>
    private bool isSound = false;
    IEnumerator sound()
    {
        isSound = true;
        waterUpSound.enabled = true;
        waterUpSound.Play();

        yield return new WaitForSeconds(1.5f);

        waterUpSound.enabled = false;
        isSound = false;

    }

    void  FixedUpdate() {

 
		// At exactly 331 neither branch runs, so whichever mode was last set stays in force.
		if(transform.localPosition.y > 331)
        { 
            GetComponent<HelicopterController>().enabled = false;
            BelowWaterDetector.insideWater = false;
            Physics.gravity             = new Vector3(0,-140,0);

            if (isSound ==false)
            {
               StartCoroutine("sound");  
            }

            if (waterOut != null)
            {
                waterOut.Play();
            }

            for(int i=0;i < underwaterParticles.Length;i++)
            {
                underwaterParticles[i].SetActive(false);
            }

        }
		else if(transform.localPosition.y < 331)
        {
            GetComponent<HelicopterController>().enabled = true;
            BelowWaterDetector.insideWater = true;
            for (int j = 0; j < underwaterParticles.Length; j++)
            {
                underwaterParticles[j].SetActive(true);
            }
            
            Physics.gravity     =  new Vector3(0,-9.81f,0);

            if (transform.localPosition.y > 320)
            {
                waterFx.SetActive(true);
            }
            else
            {
                waterFx.SetActive(false);
            }

        }
    

    
    }
}
