/*
 * ChangeCubesColor3 enables this for "mediumVelocity"; each frame it turns -(|camX * movimiento| +
 * separacionfactor) degrees about z.
 */
using UnityEngine;

public class SeguirRotacionNormal : MonoBehaviour {
	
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
