/*
 * Each frame sets all three scale axes to -(|camX * escala| + escalafactor), which mirrors the
 * object on every axis.
 */
using UnityEngine;

public class SeguirCamaraTamanoPeque : MonoBehaviour {

	public Transform camara;
	public float escala;
	public float escalafactor;
	
	void Start ()
	{
	}

  void Update()
  {
		transform.localScale = new Vector3((Mathf.Abs(camara.position.x * escala) + escalafactor) * -1, (Mathf.Abs(camara.position.x * escala) + escalafactor) * -1, (Mathf.Abs(camara.position.x * escala) + escalafactor) * -1);
  }
}
