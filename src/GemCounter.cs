using UnityEngine;

public class GemCounter : MonoBehaviour {
	
	public bool shouldFlyUp;
	public Vector3 targetPosition;
	public GameObject PickupParticle;
	/// <summary>
	/// Shared by every gem: set on pickup and cleared when the picked gem's trigger is left, so
	/// while one gem is being collected the others ignore the player.
	/// </summary>
	public static bool GemRedStop;
	public static int add10p;
	public bool rotateCulling;
	
	public void  Start (){
		targetPosition = new Vector3(0,1000,0);
		GemRedStop = false;
        // Every gem's Start resets these shared values, so each pickup is worth 5.
        add10p = 5;
	}

	public void  Update (){
		// Spins only while some camera renders the gem.
		if(rotateCulling)
			transform.Rotate(Vector3.up*Time.deltaTime*20);
		if(shouldFlyUp)
			transform.position = Vector3.MoveTowards(transform.position, targetPosition, 30*Time.deltaTime);
	}
	
	public void  OnBecameVisible (){
		rotateCulling = true;
	}
	
	public void  OnBecameInvisible (){
		rotateCulling = false;
	}
	
	public void  OnTriggerEnter ( Collider collision  ){
		if(collision.tag == "Player" && !GemRedStop)
			GemRed();
	}
	
	public void  OnTriggerExit ( Collider collision  ){
		if(GemRedStop && shouldFlyUp){
			GemRedStop = false;
			scoreCounter.UpdateScore();
			// The 1.8 second delay lets the gem keep flying up and the particle play before
			// removal.
			Destroy(gameObject, 1.8f);
		}
	}

	public void  GemRed (){
		GemRedStop = true;
		shouldFlyUp = true;
		gameObject.SetActiveRecursively(true);
		PickupParticle.gameObject.SetActive(true);
	}
}
