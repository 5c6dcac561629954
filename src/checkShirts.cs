/*
 * At startup, asks the menu touch script to run its shirt check once.
 */
using UnityEngine;

[System.Serializable]
public class checkShirts : MonoBehaviour
{
	public menuTouches menutouches_script;
	
	
	public virtual void  Start (){
		
		menutouches_script.Shirt_Checker();
	}
}
