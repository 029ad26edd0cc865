/*
 * A component holding only an empty serializable ParallaxLayerSettings class.
 */
using UnityEngine;

public class Theme : MonoBehaviour
{
    [System.Serializable]
    public class ParallaxLayerSettings
    {
    }
}
