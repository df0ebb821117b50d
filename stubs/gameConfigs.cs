// Stand-in for the game's ad and share SDK (gameConfigs / GameConfigs2015), written from the calls the game scripts make.
// It shows, opens and shares nothing: each call only logs one line saying what it was asked to do.

using UnityEngine;

public class gameConfigs
{
	public const string MENU_page = "MENU_page";
	public const string LEVELFAIL_page = "LEVELFAIL_page";
	public const string LEVELCOMPLETE_page = "LEVELCOMPLETE_page";

	// PlayerPrefs key the game sets to "true" once ads are bought off.
	public const string NoAdsDone = "NoAdsDone";

	public static readonly gameConfigs mee = new gameConfigs();

	public void runActions(string page)
	{
		Debug.Log("gameConfigs: runActions " + page);
	}

	// Promo codes are never accepted; nothing is unlocked.
	public void usePromoCode(string message, string code)
	{
		Debug.Log("gameConfigs: usePromoCode refused \"" + message + "\" (code " + code + "), nothing unlocked");
	}

	public void shareWhatsapp(string text)
	{
		Debug.Log("gameConfigs: shareWhatsapp " + text);
	}

	public void shareFBMessenger(string text)
	{
		Debug.Log("gameConfigs: shareFBMessenger " + text);
	}

	public void shareTwitter(string text)
	{
		Debug.Log("gameConfigs: shareTwitter " + text);
	}

	public static void moreGames()
	{
		Debug.Log("gameConfigs: moreGames");
	}
}

public static class GameConfigs2015
{
	public static void shareNew()
	{
		Debug.Log("GameConfigs2015: shareNew");
	}
}
