using UnityEngine;

/// <summary>
/// Panning moves the parent transform, while pinching changes this camera's size or field of view.
/// </summary>
public class TouchCameraJS : MonoBehaviour {

    public float perspectiveZoomSpeed = 0.1f; // The rate of change of the field of view in perspective mode.
    public float orthoZoomSpeed = 0.01f; // The rate of change of the orthographic size in orthographic mode.
	public float speed = 5.5f; //premikanje ob beganju po zaslonu

	public float ortoStartValue;
	public int LoadedLevelID; //level ID
    public bool touching;
	public bool pinching;

	
	
	public void  Start (){

		// The level index picks both the zoom ceiling and the pan bounds. Levels outside 1 to 8
		// keep the inspector value and are never clamped.
		LoadedLevelID = Application.loadedLevel;

		// Orto start value values
		if(LoadedLevelID == 1){ortoStartValue = 45.93f;}
		if(LoadedLevelID == 2){ortoStartValue = 55.46f;}
		if(LoadedLevelID == 3){ortoStartValue = 56.50f;}
		if(LoadedLevelID == 4){ortoStartValue = 59.90f;}
		if(LoadedLevelID == 5){ortoStartValue = 66.40f;}
		if(LoadedLevelID == 6){ortoStartValue = 71.80f;}
		if(LoadedLevelID == 7){ortoStartValue = 74.60f;}
		if(LoadedLevelID == 8){ortoStartValue = 79.14f;}
	}
	
	public void  Update (){
		// Move camera along x And z axis
		if (Input.touchCount > 0){
			// Only the first touch pans, so a pinch can also pan the camera.
			if (Input.GetTouch(0).phase == TouchPhase.Moved) {
				Vector2 delta = Input.GetTouch(0).deltaPosition;
				// The move is opposite to the finger, scaled by speed and frame time. For example,
				// delta.x of 10 at speed 5.5 and 0.02 s gives -1.1 on x.
				transform.parent.position = (transform.parent.position + new Vector3(-delta.x * speed * Time.deltaTime, 0, -delta.y * speed * Time.deltaTime));
                touching = true;
				// Clamped after every drag step, so the parent never stays outside the level
				// bounds.
				MapBorders();
			}
		}	
	

 
         // If there are two touches on the device...
         if (Input.touchCount == 2) {
			// pinching je true
			pinching = true;

 
             // Store both touches.
             var touchZero= Input.GetTouch(0);
             var touchOne = Input.GetTouch(1);
 
             // Find the position in the previous frame of each touch.
             var touchZeroPrevPos= touchZero.position - touchZero.deltaPosition;
             var touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
 
             // Find the magnitude of the vector (the distance) between the touches in each frame.
             var prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
             var touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
 
             // Find the difference in the distances between each frame.
             var deltaMagnitudeDiff= prevTouchDeltaMag - touchDeltaMag;
 
             // If the camera is orthographic...			
			if (camera.isOrthoGraphic) {
				// ... change the orthographic size based on the change in distance between the touches.
				camera.orthographicSize = camera.orthographicSize + deltaMagnitudeDiff * orthoZoomSpeed;
				
				// Make sure the orthographic size never drops below 17.
				camera.orthographicSize = Mathf.Max(camera.orthographicSize, 17);
				
				// Make sure the orthographic size never gets larger than ortoStartValue value.
				camera.orthographicSize = Mathf.Min(camera.orthographicSize, ortoStartValue);
				
			} else {
				// ... or change the field of view of the camera based on the change in distance between the touches.
				camera.fieldOfView = camera.fieldOfView + deltaMagnitudeDiff * perspectiveZoomSpeed;
				
				// Clamp the field of view to make sure it's between 0 and 180.
				camera.fieldOfView = Mathf.Clamp(camera.fieldOfView, 0.1f, 179.9f);
			}
         }
	}
	
	// Vrednost x,y,z meje mape
	public void  MapBorders (){		
		// Each level has its own x and z bounds. y is pinned to 0, so the pan stays on the ground
		// plane.
		if (LoadedLevelID == 1){
			transform.parent.position = new Vector3(
			Mathf.Clamp(transform.parent.position.x, -13.21f, 21.7f),
			Mathf.Clamp(transform.parent.position.y, 0, 0),
			Mathf.Clamp(transform.parent.position.z, -36.4f, 68.83f));}
		
		if (LoadedLevelID == 2){
			transform.parent.position = new Vector3(
			Mathf.Clamp(transform.parent.position.x, -17.0f, 23.1f),
			Mathf.Clamp(transform.parent.position.y, 0, 0),
			Mathf.Clamp(transform.parent.position.z, -28.90f, 36.9f));}
		
		if (LoadedLevelID == 3){
			transform.parent.position = new Vector3(
			Mathf.Clamp(transform.parent.position.x, -21.62f, 30.57f),
			Mathf.Clamp(transform.parent.position.y, 0, 0),
			Mathf.Clamp(transform.parent.position.z, -39.18f, 39.02f));}
		
		if (LoadedLevelID == 4){
			transform.parent.position = new Vector3(
			Mathf.Clamp(transform.parent.position.x, -26.20f, 33.6f),
			Mathf.Clamp(transform.parent.position.y, 0, 0),
			Mathf.Clamp(transform.parent.position.z, -43.82f, 43.4f));}
						
		if (LoadedLevelID == 5){
			transform.parent.position = new Vector3(
			Mathf.Clamp(transform.parent.position.x, -27.39f, 41.77f),
			Mathf.Clamp(transform.parent.position.y, 0, 0),
			Mathf.Clamp(transform.parent.position.z, -48.12f, 47.49f));}
								
		if (LoadedLevelID == 6){
			transform.parent.position = new Vector3(
			Mathf.Clamp(transform.parent.position.x, -39.14f, 38.04f),
			Mathf.Clamp(transform.parent.position.y, 0, 0),
			Mathf.Clamp(transform.parent.position.z, -53.16f, 51.50f));}
		
		if (LoadedLevelID == 7){
			transform.parent.position = new Vector3(
			Mathf.Clamp(transform.parent.position.x, -40.94f, 45.65f),
			Mathf.Clamp(transform.parent.position.y, 0, 0),
			Mathf.Clamp(transform.parent.position.z, -55.97f, 55.90f));}
		
		if (LoadedLevelID == 8){
			transform.parent.position = new Vector3(
			Mathf.Clamp(transform.parent.position.x, -47.10f, 50.65f),
			Mathf.Clamp(transform.parent.position.y, 0, 0),
			Mathf.Clamp(transform.parent.position.z, -60.85f, 61.60f));}
	}
}
