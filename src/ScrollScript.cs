/*
 * Translates the object every frame by speed times direction, component by component.
 */
using UnityEngine;

public class ScrollScript : MonoBehaviour
{
	    public Vector2 speed = new Vector2(3, 0);
		public Vector2 direction= new Vector2(-1, 0);
	
		void Update()
		{
			Vector3 movement =new Vector3(
													speed.x * direction.x,
 													speed.y * direction.y,
 													0);
	
			// With the defaults this gives -3 units per second on x, whatever the frame rate.
			movement *= Time.deltaTime;
			transform.Translate(movement);
		}
}
