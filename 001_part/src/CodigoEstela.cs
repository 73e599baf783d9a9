using UnityEngine;

/// <summary>
/// Fading trail piece that spins and removes itself.
/// </summary>
[System.Serializable]
public class CodigoEstela : MonoBehaviour{
	
	public float alpha = 1;
			
	public virtual void  Create (){
		// Random.Range(int, int) excludes its upper bound, so the yaw is 0 to 359 degrees.
		int x = Random.Range(0,360);
		Vector3 tempVector0 = transform.eulerAngles;
		tempVector0.y = x;
		transform.eulerAngles = tempVector0;
	}
	
    	public virtual void Update ()
   	 {
        		// Rolls at 100 degrees per second around the local x axis.
        		transform.Rotate (Vector3.right * 100 * Time.deltaTime);
		// Alpha falls by 3 per second, so starting from 1 it reaches 0 in about 0.33 seconds. The
		// last step can take it slightly below 0.
		if (alpha > 0) alpha-= 3*Time.deltaTime;
		float temp0 = alpha;
		Color tempVector = GetComponent<Renderer>().material.color;
		tempVector.a = temp0;
		GetComponent<Renderer>().material.color = tempVector;
       		// Called every frame, but the first scheduled destroy wins, so the object goes about
       		// one second after its first Update.
       		Object.Destroy(gameObject,1);
   	 }	
   	 	
   	 public virtual void  Main (){
		int x = Random.Range(0,360);
		Vector3 tempVector1 = transform.eulerAngles;
		tempVector1.y = x;
		transform.eulerAngles = tempVector1;
	}
}
