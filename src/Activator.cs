/*
 * Marks an object that QuitButton deactivates on leaving a level.
 */
using UnityEngine;

public class Activator : MonoBehaviour
{
}
