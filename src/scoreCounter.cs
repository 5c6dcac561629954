/*
 * Holds one static score: each gem pickup adds GemCounter.add10p, and SubtractScore removes 20.
 */
using UnityEngine;

public class scoreCounter : MonoBehaviour {

	public static int score;
	
	public static void  UpdateScore (){
        score = score+GemCounter.add10p;
	}

	public static void  SubtractScore (){
        score = score-20;
    }
}
