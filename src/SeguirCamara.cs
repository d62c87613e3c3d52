/*
 * Each frame sets x = camX * movimiento + separacionfactor and y = -(|camX * movimientoy| +
 * separacionfactory), keeping z, so the object sinks as the camera leaves x = 0.
 */
using UnityEngine;

public class SeguirCamara : MonoBehaviour {
	
	public Transform camara;
	public float movimiento;
	
	public float movimientoy;
	
	public  float separacionfactor;

	public  float separacionfactory;
	void Start ()
	{
	}

  void Update()
  {

		transform.position = new Vector3( camara.position.x * movimiento + separacionfactor,  (Mathf.Abs( camara.position.x * movimientoy) + (separacionfactory)) * -1, transform.position.z);
  }
}
