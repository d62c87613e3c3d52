// The camera's kaleidoscope image effect. The renderer that would apply it is not rebuilt, so its
// enabled flag is all that HomeSwitch switches.
using UnityEngine;

public class KaleidoscopeEffect2 : MonoBehaviour {
}
