using System;
using UnityEngine;

public class Deliver : MonoBehaviour
{
    /// <summary>
    /// Once this becomes true, Update starts the reward sequence, but only while TriggerDelivery is
    /// still true.
    /// </summary>
    public bool Delivered;

    public bool TriggerDelivery;

    public GameObject Customer;

    private GameObject Player;

    private Vector3 LookAt;

    public GameObject[] Customers;

    private int CustRandomizer;

    private void Start()
    {
        TriggerDelivery = true;
        Delivered = false;
        Player = GameObject.Find("tricycle_brub_modified");
        // All models are hidden first, so only the randomly picked one is left visible.
        for (int i = 0; i < Customers.Length; i++)
        {
            Customers[i].SetActive(false);
        }
        // The integer Range excludes its maximum, so the index is 0 or 1, and only the first two
        // models can be chosen.
        CustRandomizer = UnityEngine.Random.Range(0,2); //Randomazie CustomerNPC Model
        for (int i = 0; i < Customers.Length; i++)
        {
         if(i == CustRandomizer)
         {
              Customers[i].SetActive(true);
              Customer = Customers[i];
         }
        }
    }

      private void Update()
    {
        // The Call animation restarts each frame within 25 units, except while Reject or CycleHit
        // is playing.
        if (Vector3.Distance(transform.position, Player.transform.position) < 25 && Delivered == false && Customer.animation.IsPlaying("Reject") == false && Customer.animation.IsPlaying("CycleHit") == false)
        {
            //CallAppreciation//
            Customer.animation.Play("Call");
            // The customer's own height is used, so it turns only around the vertical axis.
            LookAt = new Vector3(Player.transform.position.x, Customer.transform.position.y, Player.transform.position.z);
            Customer.transform.LookAt(LookAt);
        }
        if (Delivered == true && TriggerDelivery == true && Customer.animation.IsPlaying("CycleHit") == false)
        {
            Invoke("ImDone", 0.60f);
            Customer.animation.Play("Appreciate");
            // Clearing this flag makes the reward start only once.
            TriggerDelivery = false;
        }
    }

    private void ImDone()
    {
        GameObject CoinPrefab = Resources.Load("CoinPart") as GameObject;
        GameObject Coins = Instantiate(CoinPrefab, Customer.transform.position, Customer.transform.rotation) as GameObject;
        AudioClip SoundClip = Resources.Load("COINS") as AudioClip;
    AudioSource.PlayClipAtPoint (SoundClip, GameObject.FindWithTag ("MainCamera").transform.position);
        Destroy(Coins, 0.5f);
        // Deactivating this object also stops Update from running.
        gameObject.SetActive(false);
    }

    //Animation Methods//

    public void CycleHit()
    {
        // While CycleHit plays, Update suspends both Call and the delivery reward.
        Customer.animation.Play("CycleHit");
    }

    public void Reject()
    {
        Customer.animation.Play("Reject");
    }

}
