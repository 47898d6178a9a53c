/*
 * Drives the shark store carousel. Forward and Backward step an index through sharkStore and show
 * one entry at a time. checkBought updates the buy button and the static selectedShark, which
 * GameManager reads in the gameplay scene. Index 0 is always available; index 1 is HammerHead,
 * bought with coins through BuyShark.
 */
using UnityEngine;
using UnityEngine.UI;
using GameAnalyticsSDK;
public class GameStoreManager : MonoBehaviour
{

    public GameObject[] sharkStore;

    public GameObject[] sharkGO;

    public int[] sharkPrice;

    public GameObject BuyButton;

    public GameObject NoMoney;

    public GameObject lockBG;
    public GameObject hammerPrice;

    public Text CoinsCount;

    public static string selectedShark = "BlueShark";
    
    int count = 0;
	// Use this for initialization
	void Start ()
	{
	    CoinsCount.text = GameConstants.getMoney().ToString();
        // Each store visit starts on BlueShark, matching count's starting value of 0.
        selectedShark = "BlueShark";
	}

    public void Forward()
    {
        // Stops at the last entry, so count stays within 0 and sharkStore.Length-1.
        if(count < sharkStore.Length-1)
        {
            sharkStore[count].SetActive(false);
            count = count + 1;
            sharkStore[count].SetActive(true);
            checkBought(count);
        }
    }

    public void Backward()
    {
        if(count != 0)
        {
            sharkStore[count].SetActive(false);
            count = count - 1;
            sharkStore[count].SetActive(true);
            checkBought(count);
        }
    }

    public void checkBought(int counter)
    {
        if(counter == 0)
        {
            BuyButton.SetActive(false);
            selectedShark = "BlueShark";
        }
        if(counter == 1)
        {
            // If HammerHead is not bought, selectedShark keeps its previous value, so viewing a
            // locked shark does not select it.
            if(GameConstants.isHammerSharkBought())
            {
                BuyButton.SetActive(false);
                lockBG.SetActive(false);
                hammerPrice.SetActive(false);
                selectedShark = "HammerHead";

            }
            else
            {
                BuyButton.SetActive(true);
            }
        }
    }

    public void BuyShark()
    {
        if( count == 1 )
        {
            // sharkPrice is indexed by the carousel position, so it needs at least two entries.
            if(GameConstants.hasEnoughMoney(sharkPrice[count]))
            {

                GameAnalytics.NewResourceEvent(GAResourceFlowType.Sink, "Coin", 7000f, "HammerHead", "1");

                GameConstants.buyHammerHead();
                // Subtracts by adding the negated price; the check above keeps the balance at or
                // above zero.
                GameConstants.addCoins(-sharkPrice[count]);
                CoinsCount.text = GameConstants.getMoney().ToString();
                BuyButton.SetActive(false);
                lockBG.SetActive(false);
                hammerPrice.SetActive(false);
                selectedShark = "HammerHead";
            }
            else
            {
                NoMoney.SetActive(true);
                sharkGO[count].SetActive(false);
            }
         
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
