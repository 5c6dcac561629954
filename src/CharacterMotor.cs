using UnityEngine;

/// <summary>
/// Moves this object's CharacterController along inputMoveDirection at its top speed, jumps
/// when inputJump is set on the ground, and falls with gravity.
/// </summary>
[RequireComponent (typeof (CharacterController))]
public class CharacterMotor : MonoBehaviour {

	public Vector3 inputMoveDirection = Vector3.zero;
	public bool inputJump = false;
	
	public float maxForwardSpeed = 6.0f;
	public float jumpSpeed = 8.0f;
	public float gravity = 20.0f;
	
	public CharacterMotorSliding sliding = new CharacterMotorSliding();
	
	private CharacterController controller;
	private float verticalSpeed;
	
	public void Awake (){
		controller = (CharacterController)GetComponent(typeof(CharacterController));
	}
	
	public void Update (){
		if (controller.isGrounded) {
			verticalSpeed = inputJump ? jumpSpeed : 0;
		} else {
			verticalSpeed -= gravity * Time.deltaTime;
		}
		controller.Move((inputMoveDirection * maxForwardSpeed + Vector3.up * verticalSpeed) * Time.deltaTime);
	}
}
