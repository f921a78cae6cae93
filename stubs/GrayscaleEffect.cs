// Stand-in for GrayscaleEffect, the image effect of Unity's Standard Assets: a part of the renderer,
// of which the game only sets enabled.
using UnityEngine;

public class GrayscaleEffect : MonoBehaviour
{
}
