/*
 * Each frame turns the object about its z axis by -(|camX * movimiento| + separacionfactor)
 * degrees, spinning faster away from x = 0.
 */
using UnityEngine;

public class SeguirRotacion : MonoBehaviour {
	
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

		transform.Rotate(0, 0, (Mathf.Abs( camara.position.x * movimiento) + (separacionfactor)) * -1);

  }
}
