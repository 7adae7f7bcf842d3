/*
 * Holds the win board's two name labels, which FightScene supplies.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinBoard : MonoBehaviour
{
    public Text NamePlayer1;
    public Text NamePlayer2;
}
