/*
 * Health pickup: when an object tagged Player enters its trigger, it hides HealthC and adds 10 HP
 * to the HealthSystem found in Start.
 */
using UnityEngine;

public class Health : MonoBehaviour
{
    HealthSystem HS;
    public GameObject HealthC;
    void Start()
    {
        HS = FindObjectOfType<HealthSystem>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            HealthC.gameObject.SetActive(false);
            HS.CurrentHp += 10;

        }
    }
}
