/*
 * Moves the object around a square, one side per value of way: 1 right, 2 up, 3 left, 4 down, each
 * for 3 seconds, then wraps from 4 back to 1.
 */
using UnityEngine;

public class move : MonoBehaviour {

public int way=1;
public float time=3;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// These are separate ifs, so when one side ends, the next side starts moving on the same
		// frame.
		if(way==1){
			if(!(time<=0)){
				// The step is per frame, not per second: at 60 fps a side is 180 × 0.005 = 0.9
				// units, so the square's size depends on frame rate.
				transform.position=new Vector3(transform.position.x+0.005f,transform.position.y,transform.position.z);
				time-=Time.deltaTime;
			}
			  else{
				way++;
				time=3;
			  }
		}
		if(way==2){
			if(!(time<=0)){
				transform.position=new Vector3(transform.position.x,transform.position.y+0.005f,transform.position.z);
				time-=Time.deltaTime;
			}
			  else{
				way++;
				time=3;
			  }
		}
		if(way==3){
			if(!(time<=0)){
				transform.position=new Vector3(transform.position.x-0.005f,transform.position.y,transform.position.z);
				time-=Time.deltaTime;
			}
			  else{
				way++;
				time=3;
			  }
		}
		if(way==4){
			if(!(time<=0)){
				transform.position=new Vector3(transform.position.x,transform.position.y-0.005f,transform.position.z);
				time-=Time.deltaTime;
			}
			  else{
				way=1;
				time=3;
			  }
		}
	}
}
