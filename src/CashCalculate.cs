/*
 * Declares a static instance field that this class never assigns, and its Start and Update are
 * empty.
 */
using UnityEngine;

public class CashCalculate : MonoBehaviour
{
	public static CashCalculate _instance;

	void Start()
	{
	}


	void Update()
	{
	}
}
