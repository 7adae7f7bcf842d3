/*
 * Registers a punch landing on the opponent: when this trigger touches a collider other than its
 * own four body colliders, it checks which punch the player's InputScript reports and the tag of
 * the collider it touched. A head punch meeting a Head-tagged collider sets HeadBool, and a body
 * punch meeting a Body-tagged collider sets BodyBool. Either match clears HitOnBool, so later
 * contacts are ignored until something sets it again.
 */
using UnityEngine;

public class HitDetector : MonoBehaviour
{

    public Collider OwnHead;
    public Collider OwnBody;
    public Collider OwnLeftLeg;
    public Collider OwnRightLeg;

    public Animator PlayerAnim;

    public GameObject Player;
    public GameObject Enemy;


    /// <summary>
    /// Arms the detector; while it is false, every trigger entry is ignored.
    /// </summary>
    public bool HitOnBool;



    private void OnTriggerEnter(Collider other)
    {

        if (HitOnBool == true)
        {
            if (OwnHead != other)
            {
                if(OwnBody != other)
                {
                    if(OwnLeftLeg != other)
                    {
                        if(OwnRightLeg != other)
                        {
                            if(Player.GetComponent<InputScript>().HeadPunchBool == true)
                            {
                                if(other.transform.CompareTag("Head"))
                                {
                                    
                                    Player.GetComponent<InputScript>().HeadBool = true;
                                HitOnBool = false;
                            }
                            }
                            if(Player.GetComponent<InputScript>().BodyPunchBool == true)
                            {
                                if(other.transform.CompareTag("Body"))
                                {
                                  
                                    Player.GetComponent<InputScript>().BodyBool = true;
                                HitOnBool = false;
                            }
                                
                            }
                            
                        }
                    }
                }
            }
        }

       
    }






}
