/*
 * Drives first-run tutorial hints, each instance choosing its behaviour by its object's name.
 * Start marks the swipe and 2D pinch tutorials as first-time when their PlayerPrefs keys are
 * missing. Entering a trigger then arms the swipe hints, which show a panel and remove themselves
 * on a swipe. The 2D hint needs no trigger and runs while the 2D camera is active, moving from its
 * first panel to the pinch panel on touch and removing itself on pinch.
 */
using UnityEngine;

/// <summary>
/// INFO BOX
/// ONES CHECKED WITH PREFS ARE HARDCODED
/// </summary>
[System.Serializable]
public class infographics3d : MonoBehaviour
{
	public SwipeManager SwipeManagerScript;
	public GameObject slide_up;
	public GameObject slide_pinch;
	public GameObject slide_infographics;
	public TouchCameraJS touchcameraScript;

	public bool Triggered = false;

	public bool checked2d = false;
	public bool checked2d_next = false;
   
  public bool firstTimeInfo = false;
  public bool firstTimeInfo2D = false;
  public bool infografDown2 = false;

  public GameObject infoToDestroy;
  public GameObject Camera2D;
  public GameObject activateDown2;

  public bool setPrefs = false;
  public bool setPrefs2D = false;

  public virtual void Start()
  {

      // Only the key's presence is checked, never its value, and only here, so a key written later
      // by another hint does not stop hints already loaded.
      if (!PlayerPrefs.HasKey("FirstTimeInfo"))
      {
          firstTimeInfo = true;
          // setPrefs makes this instance write the key at most once.
          setPrefs = true;
      }
      if (!PlayerPrefs.HasKey("FirstTimeInfo2D"))
      {
          firstTimeInfo2D = true;
          setPrefs2D = true;
      }
  }

  public virtual void  Update (){
      // Triggered is set by any collider and never cleared; once the key existed at load,
      // firstTimeInfo keeps this whole block idle.
      if (firstTimeInfo == true && Triggered == true)
     {		
	     if (gameObject.name == "infographics_STOP")
		    {
		       slide_infographics.SetActive(true);
                   // The general panel is re-shown every frame above, so this override must follow
                   // it each frame to keep the up-swipe panel in its place while the character is
                   // stopped.
                   if (SwipeManagerScript.StopCharacter == true)  {
                       slide_up.SetActive(true);
                       slide_infographics.SetActive(false);
                   }
                   // A swipe in any of the four directions ends the hint and destroys both panels
                   // with it.
                   if (SwipeManager.swipeDirection == Swipe.Right || SwipeManager.swipeDirection == Swipe.Left || SwipeManager.swipeDirection == Swipe.Down || SwipeManager.swipeDirection == Swipe.Up)
                   {
                        Destroy(slide_up);
                        Destroy(slide_infographics);
                        Destroy(this.gameObject);
                   }
        }

        if (gameObject.name == "infographics_LEFT")
        {
	           slide_infographics.SetActive(true);
                   // The LEFT hint records the swipe tutorial as seen, so later loads skip these
                   // hints.
                   if (setPrefs == true) {
                       slide_infographics.SetActive(true);
                       PlayerPrefs.SetString("FirstTimeInfo", "FiTi");
                       setPrefs = false;
                   }
                   if (SwipeManager.swipeDirection == Swipe.Right || SwipeManager.swipeDirection == Swipe.Left || SwipeManager.swipeDirection == Swipe.Down || SwipeManager.swipeDirection == Swipe.Up)
                   {
                        Destroy(this.gameObject);
                        Destroy(infoToDestroy);
                   }
         }

        // RIGHT behaves like LEFT but does not write the key.
        if (gameObject.name == "infographics_RIGHT")
        {       
	           slide_infographics.SetActive(true);
                   if (SwipeManager.swipeDirection == Swipe.Right || SwipeManager.swipeDirection == Swipe.Left || SwipeManager.swipeDirection == Swipe.Down || SwipeManager.swipeDirection == Swipe.Up)
                   {
                        Destroy(this.gameObject);
                        Destroy(infoToDestroy);
                   }
         }

        // UP and DOWN hide the shared panel instead of destroying it, so another hint can still
        // show it.
        if (gameObject.name == "infographics_UP")
        {       
	           slide_infographics.SetActive(true);
                   if (SwipeManager.swipeDirection == Swipe.Right || SwipeManager.swipeDirection == Swipe.Left || SwipeManager.swipeDirection == Swipe.Down || SwipeManager.swipeDirection == Swipe.Up)
                   {
                        Destroy(this.gameObject);
                        slide_infographics.SetActive(false);
                   }
         }

        if (gameObject.name == "infographics_DOWN")
        {
	           slide_infographics.SetActive(true);
                   if (SwipeManager.swipeDirection == Swipe.Right || SwipeManager.swipeDirection == Swipe.Left || SwipeManager.swipeDirection == Swipe.Down || SwipeManager.swipeDirection == Swipe.Up)
                   {
                        Destroy(this.gameObject);
                        slide_infographics.SetActive(false);
                   }
        }

        // Also checks the stored key directly: once LEFT has written it, this cleanup hint stays
        // in place and does nothing.
        if (gameObject.name == "infographics_Destroy" && !PlayerPrefs.HasKey("FirstTimeInfo"))
        {
            if (setPrefs == true) {
                PlayerPrefs.SetString("FirstTimeInfo", "FiTi");
                setPrefs = false;
            }
                    // Hides both helper panels before removing itself.
                    slide_up.SetActive(false);
                    slide_pinch.SetActive(false);
                    Destroy(this.gameObject);
        }
    }
		
		//pinch
		if (firstTimeInfo2D == true && gameObject.name == "2Dinfographics" && Camera2D.gameObject.active)
		{
		
            // The 2D key is written on the first frame this block runs, before any pinch happens.
            if (setPrefs2D == true) {
                PlayerPrefs.SetString("FirstTimeInfo2D", "FiTi2D");
                setPrefs2D = false;
            }

            // These lines reset the panels every frame and checked2d is set true each time, so the
            // touch check below fires on every touching frame; the pinch panel therefore shows
            // only while a touch lasts.
            slide_infographics.SetActive(true);
            slide_pinch.SetActive(false);
            
            checked2d = true;
            
            if (touchcameraScript.touching == true && checked2d == true)
            {
	            slide_infographics.SetActive(false);
	            slide_pinch.SetActive(true);
				checked2d = false;
            }

            // Only this object is destroyed; the panels keep the state this frame gave them.
            if (touchcameraScript.pinching == true)
            {
                Destroy(this.gameObject);
            }
		}
}

  /// <summary>
  /// Any collider arms the hint; there is no tag check.
  /// </summary>
  public virtual void  OnTriggerEnter( Collider collision  ){
        Triggered = true;
  }

  public virtual void  OnTriggerExit( Collider collision  ){
   // Leaving the STOP hint's trigger hides its panels and removes it, even if no swipe came.
   if (Triggered == true && gameObject.name == "infographics_STOP")
   {
     slide_up.SetActive(false);
     slide_infographics.SetActive(false);
     Destroy(this.gameObject);
   }
  }
}
