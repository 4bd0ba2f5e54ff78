using UnityEngine;

// The project's animation driver; the round only links it by type.
public class AnimationManager : MonoBehaviour
{
}
