// Stand-in for the standard-assets vignette image effect: keeps its settings, draws nothing.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class VignetteAndChromaticAberration : MonoBehaviour
    {
        public float intensity;
    }
}
