/*
 * A button command that, on press, reads the current level settings from the GameSettings
 * singleton, logs them and asks the LeaderboardManager singleton to show the leaderboard for that
 * mode, difficulty, vehicle type and level name.
 */
using UnityEngine;
using UnityEngine.UI;

using ParkingGame.Settings;


    
/// <summary>
/// Opens the leaderboard for the current level settings.
/// </summary>
public class OpenCurrentLeaderbordsCommand : ButtonCommand
{
	
	
    #region - Constructors -

    public OpenCurrentLeaderbordsCommand() { }

    #endregion
	
	
	#region - MonoBehaviour -

    void Start()
    {

    }

    #endregion
	
	
	#region - EventHandlers -

    protected override void HandlePressed(Button button)
    {

        // Runs the base press handling before the leaderboard is requested.
        base.HandlePressed(button);


        // Writes mode, difficulty, vehicle type and level name, each followed by a colon, to the
        // Unity console at error level.
        Debug.LogError(
                GameSettings.Instance.levelSettings.GameMode.ToString() +
                ":" +
                GameSettings.Instance.levelSettings.GameDifficulty.ToString() +
                ":" +
                GameSettings.Instance.levelSettings.VehicleType.ToString() +
                ":" +
                GameSettings.Instance.levelSettings.LevelName +
                ":" );

        LeaderboardManager.Instance.ShowLeaderboard(
                GameSettings.Instance.levelSettings.GameMode,
                GameSettings.Instance.levelSettings.GameDifficulty,
                GameSettings.Instance.levelSettings.VehicleType,
                GameSettings.Instance.levelSettings.LevelName
        );
    }

    #endregion
}
