using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using EasyMobile;

namespace EasyMobile.Demo
{
    public class SharingDemo : MonoBehaviour
    {
        public GameObject onthetoptext;

        string OneStepScreenshotName = "OnTheTop_Screenshot";

        string sampleMessage = "OntheTop";

        /// <summary>
        /// To use the one-step sharing feature, we simply need to assign the desired screenshot name and call Sharing.ShareScreenshot.
        /// This feature is recommended on some platforms including iOS, macOS and WebGL.
        /// </summary>
        public void OneStepSharing()
        {
            StartCoroutine(CROneStepSharing());
        }


        /// <summary>
        /// Waiting for end of frame lets rendering finish, so the capture holds the complete
        /// current frame.
        /// </summary>
        IEnumerator CROneStepSharing()
        {
            // Wait for the end of frame.
            yield return new WaitForEndOfFrame();

            // Share the screenshot with just one command.
            Sharing.ShareScreenshot(OneStepScreenshotName, sampleMessage, string.Empty);
        }

        public void TextOn()
        {
            // Started by string name, so renaming TextOnOff breaks this call.
            StartCoroutine("TextOnOff");
        }

        /// <summary>
        /// Shows the text for 0.05 s, then hides it again.
        /// </summary>
        IEnumerator TextOnOff()
        {
            onthetoptext.SetActive(true);
            yield return new WaitForSeconds(0.05f);
            onthetoptext.SetActive(false);
        }
    }
}
