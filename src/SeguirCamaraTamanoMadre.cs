/*
 * Scales x and y to |camX * escala| + escalafactor and z to |camY * escala| + escalafactor every
 * frame.
 */
using UnityEngine;

public class SeguirCamaraTamanoMadre : MonoBehaviour {

	public Transform camara;
	public float escala;
	public float escalafactor;
	
	void Start ()
	{
	}

  void Update()
  {
		transform.localScale = new Vector3(Mathf.Abs(camara.position.x * escala) + escalafactor, Mathf.Abs(camara.position.x * escala) + escalafactor, Mathf.Abs(camara.position.y * escala) + escalafactor);
  }
}
