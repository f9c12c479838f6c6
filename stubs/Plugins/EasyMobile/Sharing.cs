// Stand-in for the EasyMobile sharing service: saves the screenshot it would share (a blank image) and records the share.
using System;
using System.IO;
using UnityEngine;

namespace EasyMobile
{
    public static class Sharing
    {
        // The last share handed to the device's share sheet: image path and message.
        public static string LastSharedPath, LastSharedMessage;

        // A valid 1x1 transparent PNG: nothing is drawn, so the captured screen is blank.
        private static readonly byte[] BlankPng = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR42mNgAAIAAAUAAen63NgAAAAASUVORK5CYII=");

        public static string ShareScreenshot(string filename, string message, string subject = "")
        {
            string path = Path.Combine(Application.persistentDataPath, filename + ".png");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, BlankPng);
            LastSharedPath = path;
            LastSharedMessage = message;
            return path;
        }
    }
}
