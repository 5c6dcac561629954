/*
 * Component with only an empty Main method; it adds no behaviour.
 */
using UnityEngine;
using System;

[Serializable]
public class loading : MonoBehaviour
{
    public virtual void  Main (){
    }
}
