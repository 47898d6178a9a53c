/*
 * Plays AudClip through the attached AudioSource each time this object is enabled.
 */
using UnityEngine;



public class popupSound : MonoBehaviour 

{

    public AudioClip AudClip;



    void Start()

    {



    }



    void OnEnable()

    {

        GetComponent<AudioSource>().PlayOneShot(AudClip);

    }

}
