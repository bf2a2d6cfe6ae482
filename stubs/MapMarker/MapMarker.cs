// Replacement of the map asset's marker: a component with no members, removed when its enemy shows.
using UnityEngine;

public class MapMarker : MonoBehaviour {
}
