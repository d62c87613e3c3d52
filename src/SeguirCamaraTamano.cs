/*
 * Each frame scales uniformly to |camX * escala| + escalafactor, growing as the camera leaves x =
 * 0 either way.
 */
using UnityEngine;


public class SeguirCamaraTamano : MonoBehaviour 
{
	public Transform camara;
	public float escala;
	public float escalafactor;
	
	void Start ()
	{
	}

  void Update()
  {
	transform.localScale = new Vector3(Mathf.Abs(camara.position.x * escala) + escalafactor, Mathf.Abs(camara.position.x * escala) + escalafactor, Mathf.Abs(camara.position.x * escala) + escalafactor);
  }
}
