// The camera's grayscale image effect. The renderer that would apply it is not rebuilt, so its
// enabled flag is all that HomeSwitch switches.
using UnityEngine;

public class GrayscaleEffect : MonoBehaviour {
}
