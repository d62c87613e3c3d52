/*
 * While isEnabled, turns the object about its local down axis at speed degrees per second.
 */
using UnityEngine;

public class Rotate : MonoBehaviour
{
	public bool isEnabled;
	public float speed = 10;

	void Update()
	{			
		if (isEnabled) {
			// Ejecutar rotacion
			transform.Rotate( Vector3.down * Time.deltaTime * speed );
		}
	}
	public void SetRotation(bool opt) {

		isEnabled = opt;
	}
	
}
