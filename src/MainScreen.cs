/*
 * Awake keeps the static instance, and UpdateGUI prints the main menu coins and the theme-unlock
 * flag.
 */
using UnityEngine;

public class MainScreen : MonoBehaviour
{
	internal static MainScreen instance;
	void Awake ()
	{
		instance = this;
	}
	internal void UpdateGUI ()
	{
		print ("Main Menu coins: " + Game.noOfCoinsLeft + ", all themes unlocked: " + Game.isAllThemeUnlocked);
	}
}
