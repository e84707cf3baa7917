/*
 * Adds nothing to PatrolBehaviornew and patrols its waypoints the same way.
 */
using UnityEngine;

[System.Serializable]
public class PatrolBehaviornewlivemenu : PatrolBehaviornew {
}
