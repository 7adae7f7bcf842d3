/*
 * Pushes the assigned Head or Body object forward along world Z, scaled by ImpactForce, through
 * its Rigidbody; one head push is applied on the first frame.
 */
using UnityEngine;

public class ImpactScript : MonoBehaviour
{
    public float ImpactForce;
    public GameObject Head;
    public GameObject Body;


    // Start is called before the first frame update
    void Start()
    {
        ImpactLeftFunc();
    }

    public void ImpactLeftFunc()
    {
        // AddForce uses the default Force mode, so the resulting push depends on the Rigidbody's
        // mass.
        Head.GetComponent<Rigidbody>().AddForce(Vector3.forward * ImpactForce);

    }
    public void ImpactRightFunc()
    {
        Head.GetComponent<Rigidbody>().AddForce(Vector3.forward * ImpactForce);

    }
    public void ImpactUppFunc()
    {
        Head.GetComponent<Rigidbody>().AddForce(Vector3.forward * ImpactForce);

    }
    public void ImpactBodyFunc()
    {
        Body.GetComponent<Rigidbody>().AddForce(Vector3.forward * ImpactForce);
    }
}
