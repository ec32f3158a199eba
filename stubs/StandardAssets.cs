// A plain stand-in for two of Unity's Standard Assets camera scripts, which the follow camera carries
// and AeroplaneGUI switches off after a crash. Only what the game calls: they are Behaviours.
using UnityEngine;

public class AutoCam : MonoBehaviour { }

public class ProtectCameraFromWallClip : MonoBehaviour { }
