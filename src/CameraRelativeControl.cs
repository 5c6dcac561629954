using UnityEngine;

/// <summary>
/// Swipe steering of the player. While isMovementEnabled: a swipe up runs forward, a swipe down
/// stops, left and right turn by 90 degrees. While moving, the CharacterController goes forward
/// at speed, with gravity.
/// </summary>
public class CameraRelativeControl : MonoBehaviour 
{
	public CharacterController character;
	
	public float speed = 4.5f;
	public float gravity = 20f;
	
	public bool moveForward;
	public bool isMovementEnabled = true;
	
	public void Update() 
	{
		if(!isMovementEnabled)
			return;
		
		if(SwipeManager.swipeDirection == Swipe.Up)
			moveForward = true;
		if(SwipeManager.swipeDirection == Swipe.Down)
			moveForward = false;
		if(SwipeManager.swipeDirection == Swipe.Left)
			transform.Rotate(Vector3.up * -90);
		if(SwipeManager.swipeDirection == Swipe.Right)
			transform.Rotate(Vector3.up * 90);
		
		if(moveForward)
		{
			Vector3 movement = transform.rotation * Vector3.forward * speed;
			movement.y = -gravity;
			character.Move(movement * Time.deltaTime);
		}
	}
}
