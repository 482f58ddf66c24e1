using UnityEngine;

public class GameLogic : MonoBehaviour
{

	// The car being driven.
	public GameObject currentCar;
}
