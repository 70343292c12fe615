// Stand-in for the minimap asset, which is not here: it holds the radar distances the game sets.
using UnityEngine;

public class MapCanvasController : MonoBehaviour
{
	public float radarDistance;
	public float maxRadarDistance;
}
