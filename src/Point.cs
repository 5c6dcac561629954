/*
 * Declares a MonoBehaviour subclass with no fields, methods or callbacks.
 */
using UnityEngine;

public class Point : MonoBehaviour 
{

}
