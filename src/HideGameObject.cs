/*
 * Turns off the assigned GameObject whenever HideThisGO is called.
 */
using UnityEngine;

public class HideGameObject : MonoBehaviour
{
    public GameObject GameObjectToHide;

    public void HideThisGO()
    {
        
        GameObjectToHide.SetActive(false);
        

    }
}
