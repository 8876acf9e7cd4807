/*
 * Plays one of two full-screen logo movies at startup, chosen by inspector flags, and copies those
 * flags into static fields in Awake so other code can read them.
 */
using UnityEngine;

public class MovieSplashRenlatia : MonoBehaviour {

    public bool isMillionGames;
    public bool isBribeviaGames;
    public static bool isMillionGamesSetup = false;
    public static bool isBribeviaGamesSetup;
    void Awake()
    {
        isMillionGamesSetup = isMillionGames;
        isBribeviaGamesSetup = isBribeviaGames;
    }
	// Use this for initialization
    void Start()
    {
        // If both flags are set, only the first movie plays.
        if (isMillionGames)
        {
            Handheld.PlayFullScreenMovie("Millionanimation.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
        }
        else if (isBribeviaGames)
        {
            Handheld.PlayFullScreenMovie("BribeviaLogoAnimated.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
        }
    }
}
