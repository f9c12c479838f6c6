/*
 * Schedules local Android notifications through NotificationManager, each with the app icon, a
 * bell icon and the same blue accent color, after a fixed delay per ad reward type. CancelAll
 * clears whatever is still pending.
 */
using System;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    /// <summary>
    /// Example of using notification manager.
    /// </summary>
    public class NotificationExample : MonoBehaviour
    {
        /// <summary>
        /// Fires one minute after the call; the coin, potion and gem versions below wait 2, 3 and 4
        /// hours.
        /// </summary>
        public void Notification_Ad_Map()
        {
            NotificationManager.SendWithAppIcon(TimeSpan.FromMinutes(1), "지도", "지도의 광고시간이 초기화되었습니다.", new Color(0, 0.6f, 1), NotificationIcon.Bell);
        }
        public void Notification_Ad_Coin()
        {
            NotificationManager.SendWithAppIcon(TimeSpan.FromHours(2), "코인" , "코인의 광고시간이 초기화되었습니다.", new Color(0, 0.6f, 1), NotificationIcon.Bell);
        }
        public void Notification_Ad_Gem()
        {
            NotificationManager.SendWithAppIcon(TimeSpan.FromHours(4), "보석", "보석의 광고시간이 초기화되었습니다.", new Color(0, 0.6f, 1), NotificationIcon.Bell);
        }
        public void Notification_Ad_Potion()
        {
            NotificationManager.SendWithAppIcon(TimeSpan.FromHours(3), "포션", "포션의 광고시간이 초기화되었습니다.", new Color(0, 0.6f, 1), NotificationIcon.Bell);
        }
        /// <summary>
        /// Reuses the potion title and text with a 3 second delay, so the notification path can be
        /// checked without waiting hours.
        /// </summary>
        public void Notification_Test()
        {
            NotificationManager.SendWithAppIcon(TimeSpan.FromSeconds(3), "포션", "포션의 광고시간이 초기화되었습니다.", new Color(0, 0.6f, 1), NotificationIcon.Bell);
        }
        /// <summary>
        /// Cancels all active notifications.
        /// </summary>
        public void CancelAll()
        {
            NotificationManager.CancelAll();
        }
    }
}
