/*
 * Slides the main texture sideways, its offset equal to Time.time times velocidad.
 */
using UnityEngine;


public class Scroll : MonoBehaviour 
{
   public float velocidad;

  void Start()
  {
  }


  void Update()
  {

	renderer.material.mainTextureOffset = new Vector2 (Time.time * velocidad, 0);
  }
}
