/*
 * On the first collision with a "Pick"-tagged collider, the boat becomes physics-driven, pays
 * coins and counts as destroyed. It then reveals its third and second children in timed steps.
 */
using System.Collections;



using UnityEngine;



public class boatSinker : MonoBehaviour 

{

    /// <summary>
    /// Guard so that coins, the mission count and the coroutine happen once per boat.
    /// </summary>
    bool oneTime;



    public EconomyManager ecoManager;



    void Start()

    {

        ecoManager = GameObject.FindGameObjectWithTag("gamemanager").GetComponent<EconomyManager>();

    }



    void OnCollisionEnter(Collision collision)

    {

        if (collision.collider.tag == "Pick")

        {

            // Runs on every "Pick" collision, outside the one-time guard.
            GetComponent<Rigidbody>().isKinematic = false;



            if (!oneTime)

            {

                transform.GetChild(0).gameObject.SetActive(true);

                    // Started by name, so renaming waiter stops this silently.
                    StartCoroutine("waiter");

                oneTime = true;

                ecoManager.BoatCoins();

                MissionsManager.BoatsDestroyed++;

            }

        }

    }



    IEnumerator waiter()

    {
        // Child 2 appears at 4 seconds and child 1 at 8 seconds.
        yield return new WaitForSeconds(4);

        transform.GetChild(2).gameObject.SetActive(true);

        yield return new WaitForSeconds(4);

        transform.GetChild(1).gameObject.SetActive(true);
    }

}
