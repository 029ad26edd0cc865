/*
 * Test component with inspector-set progress and key counts and a public Execute, referenced by
 * UI_Gacha.
 */
using UnityEngine;

public class TestRescueInPIE : MonoBehaviour
{

	public int testProgress;
	public int keyCount;
	private bool testCase;

	public void Execute()
	{
	}
}
