/*
 * Shows an interstitial ad when this object starts: Start creates and requests it, a coroutine
 * waits for it to load and then shows it, and OnDestroy releases it.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class gecis : MonoBehaviour
{

    private InterstitialAd reklamObjesi;
    void Start()
    {
     
            reklamObjesi = new InterstitialAd("YOUR_AD_UNIT_ID");
            AdRequest istek = new AdRequest.Builder().Build();
            reklamObjesi.LoadAd(istek);
        StartCoroutine(ReklamiGoster());   
    }



    IEnumerator ReklamiGoster()
    {
        // Checks once per frame; the loop ends when the object is destroyed, since its coroutines
        // stop then.
        while (!reklamObjesi.IsLoaded()) { yield return null; }
        reklamObjesi.Show();
    }

    void OnDestroy()
    {
        reklamObjesi.Destroy();
    }
}
