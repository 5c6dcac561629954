using UnityEngine;

/// <summary>
/// Reads the first touch. When it ends near where it began, itsTap is true for that frame;
/// when it ends farther away, swipeDirection holds the longer axis's direction for that frame.
/// A swipe down stops the character, a swipe up sets it going again.
/// </summary>
public class SwipeManager : MonoBehaviour 
{
	public static Swipe swipeDirection;
	
	public bool itsTap;
	public bool StopCharacter;
	
	public float minSwipeLength = 50f; // pixels
	
	private Vector2 firstPressPos;
	
	public void Update() 
	{
		itsTap = false;
		swipeDirection = Swipe.None;
		
		if(Input.touchCount == 0)
			return;
		
		Touch t = Input.GetTouch(0);
		
		if(t.phase == TouchPhase.Began)
			firstPressPos = t.position;
		
		if(t.phase == TouchPhase.Ended)
		{
			Vector2 currentSwipe = t.position - firstPressPos;
			
			if(currentSwipe.magnitude < minSwipeLength)
			{
				itsTap = true;
				return;
			}
			
			if(Mathf.Abs(currentSwipe.x) > Mathf.Abs(currentSwipe.y))
				swipeDirection = currentSwipe.x > 0 ? Swipe.Right : Swipe.Left;
			else
				swipeDirection = currentSwipe.y > 0 ? Swipe.Up : Swipe.Down;
			
			if(swipeDirection == Swipe.Down)
				StopCharacter = true;
			if(swipeDirection == Swipe.Up)
				StopCharacter = false;
		}
	}
}
