using UnityEngine;

public class Get10Bill : MonoBehaviour {
    private static UpdateScore us;


    // Use this for initialization

    void Start () {
        // Each bill's Start overwrites the shared static, so the last bill to start is the one
        // kept.
        us = gameObject.AddComponent<UpdateScore>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter2D(Collider2D other)
    {
    }

}
