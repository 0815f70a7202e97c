// Stand-in for the image effect ColorCorrectionCurves: a Behaviour that renders nothing.
using UnityEngine;

public class ColorCorrectionCurves : Behaviour {
}
