// Stand-in for the Android local-notification plug-in: keeps the scheduled notifications in a list.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public enum NotificationIcon { Bell }

    public class ScheduledNotification
    {
        public int Id;
        public DateTime FireTime;
        public string Title, Message;
        public Color SmallIconColor;
        public NotificationIcon SmallIcon;
    }

    public static class NotificationManager
    {
        public static readonly List<ScheduledNotification> Scheduled = new List<ScheduledNotification>();
        private static int lastId;

        /// <summary>
        /// Nothing is shown on a device here, unlike the plug-in; the call only appends to
        /// Scheduled.
        /// </summary>
        public static int SendWithAppIcon(TimeSpan delay, string title, string message, Color smallIconColor, NotificationIcon smallIcon = 0)
        {
            var n = new ScheduledNotification { Id = ++lastId, FireTime = DateTime.Now + delay, Title = title, Message = message, SmallIconColor = smallIconColor, SmallIcon = smallIcon };
            Scheduled.Add(n);
            return n.Id;
        }

        public static void CancelAll()
        {
            Scheduled.Clear();
        }
    }
}
