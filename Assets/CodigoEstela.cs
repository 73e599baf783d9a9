/*
 * Fading trail piece: each frame it spins about its local x axis, lowers its material alpha and
 * schedules its own destruction one second ahead.
 */
using UnityEngine;

[System.Serializable]
public class CodigoEstela : MonoBehaviour{
	
	public float alpha = 1;
			
	public virtual void  Create (){
		// Integer Random.Range excludes the upper bound, giving a y angle from 0 to 359.
		int x = Random.Range(0,360);
		Vector3 angulos = transform.eulerAngles;
		angulos.y = x;
		transform.eulerAngles = angulos;
	}
	
    	public virtual void Update ()
   	 {
        		transform.Rotate (Vector3.right * 100 * Time.deltaTime);
		// Alpha falls by 3 per second, so starting from 1 it reaches zero after about a third of a
		// second.
		if (alpha > 0) alpha-= 3*Time.deltaTime;
		Color color = GetComponent<Renderer>().material.color;
		color.a = alpha;
		GetComponent<Renderer>().material.color = color;
       		Object.Destroy(gameObject,1);
   	 }	
   	 	
   	 public virtual void  Main (){
		int x = Random.Range(0,360);
		Vector3 angulos = transform.eulerAngles;
		angulos.y = x;
		transform.eulerAngles = angulos;
	}
}
