// A plain stand-in for the third-party car asset's car controller and follow camera.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour { }

public class RCCCarCamera : MonoBehaviour
{
	public float distance, height;
}
