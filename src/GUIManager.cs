/*
 * Awake stores this object as the static instance, and UpdateGUI prints the number of coins left.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour
{
	internal static GUIManager instance;
	void Awake ()
	{
		instance = this;
	}
	internal void UpdateGUI ()
	{
		print ("Coins left: " + Game.noOfCoinsLeft);
	}
}
