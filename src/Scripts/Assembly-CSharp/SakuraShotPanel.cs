/*
 * Spins the object and pulses its scale above the size it had at Awake, every frame.
 */
using UnityEngine;

public class SakuraShotPanel : MonoBehaviour {

	private Vector3 startSurikenScale;

	private bool _isExtension;

	private void Awake()
	{
		startSurikenScale = transform.localScale;
		_isExtension = true;
	}

	// Update is called once per frame
	void Update () {
		_RotateSuriken();
		_ResizeSuriken();
	}

	private void _RotateSuriken()
	{
		// Adds 50 degrees per second about z, scaled by frame time so speed does not depend on
		// frame rate.
		transform.rotation = Quaternion.Euler
			(transform.rotation.eulerAngles.x, 
			transform.rotation.eulerAngles.y, 
			transform.rotation.eulerAngles.z + (50f * Time.deltaTime));
	}

	private void _ResizeSuriken()
	{
		// Grows 0.5 per second on all axes while x is less than 0.05 above the start, then shrinks
		// at the same rate until x is back at or below the start. Example: start x of 1 pulses
		// between about 1.05 and 1.
		if (transform.localScale.x - startSurikenScale.x < 0.05 && _isExtension)
		{
			transform.localScale = new Vector3(transform.localScale.x + 0.5f * Time.deltaTime, transform.localScale.y + 0.5f * Time.deltaTime, transform.localScale.z + 0.5f * Time.deltaTime);
		}
		else
		{
			_isExtension = false;
			transform.localScale = new Vector3(transform.localScale.x - 0.5f * Time.deltaTime, transform.localScale.y - 0.5f * Time.deltaTime, transform.localScale.z - 0.5f * Time.deltaTime);
			if (startSurikenScale.x - transform.localScale.x >= 0)
			{
				_isExtension = true;
			}
		}
	}
}
