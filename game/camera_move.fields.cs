using UnityEngine;

public partial class camera_move : MonoBehaviour {

	/// <summary>
	/// 1 while the overview is shown; mx and mz keep the close view's position for the way back.
	/// </summary>
	public float bit;
	public float mx;
	public float mz;
	public Camera mainCamera;
}
