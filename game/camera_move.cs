using UnityEngine;

public partial class camera_move : MonoBehaviour {
	
	/// <summary>
	/// Screen position of the cursor when the left button went down or the close view came back;
	/// each drag frame measures from it.
	/// </summary>
	Vector3 hit_position = Vector3.zero;
	Vector3 current_position = Vector3.zero;
	Vector3 camera_position = Vector3.zero;

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("zoomed",0);
	}
	
	// Update is called once per frame
	void Update () {
			
		// Runs before the drag so a right-click toggle in the same frame sets bit first.
		ZoomCamera();
		
		if (Input.GetMouseButtonDown(0)) { 
			hit_position = Input.mousePosition;
			// Camera position is captured at press (and when the close view comes back) so the drag
			// offset applies to a fixed origin and does not accumulate frame to frame.
			camera_position = transform.position;
		}
		if (Input.GetMouseButton(0)){
			current_position = Input.mousePosition; 
			LeftMouseDrag();  
		}
		
		// Clamp runs after both zoom and drag, so even the overview position stays within x 2.16
		// to 12.81 and z 0.57 to 6.9.
		if(transform.position.x<2.16f)   {
			transform.position = new Vector3(2.16f,transform.position.y,transform.position.z);
		}
		if(transform.position.x>12.81f)   {
			transform.position = new Vector3(12.81f, transform.position.y, transform.position.z);
		}
		if(transform.position.z<0.57f)   {
			transform.position = new Vector3(transform.position.x,transform.position.y, 0.57f);
		}
		if(transform.position.z>6.9f)   {
			transform.position = new Vector3(transform.position.x, transform.position.y, 6.9f);
		}
	}
	void LeftMouseDrag(){
	 // From the Unity3D docs: "The z position is in world units from the camera."  In my case I'm using the y axis as height
	 // with the top-down view, so I want the z pos to the be same as the y
	 current_position.z = hit_position.z = camera_position.y;
	 
	 // Get direction of movement.  (Note: Don't normalize, the magnitude of change is going to be Vector3.Distance(current_position-hit_position)
	 // anyways.  
	 Vector3 direction = (Camera.main.ScreenToWorldPoint(current_position)-Camera.main.ScreenToWorldPoint(hit_position))*-1;
	 
	 // Invert direction to that terrain appears to move with the mouse.
	
	 // Calculate a position for the camera.
	 Vector3 position = camera_position + direction;

	 // While bit is 1 the overview is shown and dragging is ignored.
	 if(bit!=1f){
	   transform.position = position;
	}
	}
	
	void ZoomCamera(){
		// Toggle is disabled whenever the stored camoff flag is nonzero.
		if (PlayerPrefs.GetInt("camoff") == 0 && Input.GetMouseButtonDown(1) ){
			
			PlayerPrefs.SetInt("zoomed",1);
			if(bit==0f )
			{
				// Stores the close-view position so the second right-click returns there.
				mx = transform.position.x;
				mz = transform.position.z;
				mainCamera.orthographicSize = 5.2f;
				transform.position = new Vector3(7.45f,10f,3.3f);
				bit = 1;
			}
			else
			{
			
				mainCamera.orthographicSize = 1.5f;
				transform.position = new Vector3(mx,10,mz);
				// A drag held through the toggle goes on from the restored view.
				camera_position = transform.position;
				hit_position = Input.mousePosition;
				bit =0;
				PlayerPrefs.SetInt("zoomed",0);
			}
		}
	}
}
