/*
 * Stand-in for the ConsoliAds ad service: no ad is loaded or shown; each call writes the placement
 * that would be shown through Debug.Log.
 */
using UnityEngine;

public class ConsoliAds
{
    public static ConsoliAds Instance { get; } = new ConsoliAds();

    public void ShowBanner(int index)
    {
        Debug.Log("[ad] banner " + index);
    }

    public void ShowInterstitial(int index)
    {
        Debug.Log("[ad] interstitial " + index);
    }
}
