/*
 * A button command that, when pressed, reports one fixed achievement with a progress value of 100
 * through AchievementManager.
 */
using UnityEngine;
using UnityEngine.UI;

using ParkingGame.Settings;

namespace ParkingGame.Achievements
{
    /// <summary>
    /// Reports achievement.
    /// </summary>
    public class RegisterAchievementCommand : ButtonCommand
    {
        #region - Constructors -

        public RegisterAchievementCommand() { }

        #endregion


        #region - EventHandlers -

        protected override void HandlePressed(Button button)
        {

            base.HandlePressed(button);

            // The object is built only to get its ID, from Achievement01, 20000 and a null third
            // argument.
            Achievement achievement = new Achievement(AchievementName.Achievement01, 20000, null);
            AchievementManager.ReportAchievement(achievement.GetAchievementID(), 100.0f);
            
        }

        #endregion
    }
}
