using UnityEngine;

public class Instantiate10Bill : MonoBehaviour {
    public GameObject bill;
    // Use this for initialization
    void Start()
    {
        // One bill spawns here on Start, at this object's position and rotation.
        Instantiate(bill, transform.position, transform.rotation);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
