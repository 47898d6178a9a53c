/*
 * Opens the exit panel when Escape is pressed while the panel is hidden, and shows a main-menu ad
 * at the same time. ExitPress quits the application.
 */
using HutongGames.PlayMaker;
using UnityEngine;
using UnityEngine.UI;

using System.Xml.Serialization;

public class Exiter : MonoBehaviour
{

	
	public GameObject ExitPanel;
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
	    if (Input.GetKeyDown(KeyCode.Escape) && !ExitPanel.activeSelf)
	    {
	        ExitPanel.SetActive(true);
	        AndroidStoreManager.GetInstance().ShowMainMenuAd();
	    }
		
	}

    public void ExitPress()
    {
        Application.Quit();
    }


}
