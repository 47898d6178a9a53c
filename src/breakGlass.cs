/*
 * When breaker is called, shows the glass object, disables this object's Animation and deactivates
 * this object.
 */
using UnityEngine;



public class breakGlass : MonoBehaviour 

{

    public GameObject glass;



    void Start()

    {



    }



    public void breaker()

    {

        glass.SetActive(true);

        GetComponent<Animation>().enabled = false;

        gameObject.SetActive(false);

    }

}
