// Stand-in for the shadow renderer's component: empty; WeatherScript only looks it up and destroys it.
using UnityEngine;

public class ShadowProjector : MonoBehaviour
{
}
