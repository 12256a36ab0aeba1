using UnityEngine;

// The buttons wobble as the arrows do.
public class ButtonEffect : ArrowEffect {
}
