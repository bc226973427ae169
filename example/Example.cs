/*
 * Plays a main menu start-up by sending Awake and then Start to both objects, then buys each
 * product identifier given on the command line.
 */
using UnityEngine;

Application.loadedLevelName = "Main Menu";
var mainScreen = new MainScreen ();
var inAppController = new InAppController ();
foreach (string message in new [] { "Awake", "Start" }) {
	mainScreen.SendMessage (message);
	inAppController.SendMessage (message);
}
foreach (string productIdentifier in args) {
	inAppController.PurchaseProduct (productIdentifier);
}
