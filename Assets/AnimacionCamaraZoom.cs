/*
 * Raises the main camera's field of view from 15.5 by 1.57 per second, and stops raising it once
 * it is 60 or more.
 */
using UnityEngine;

[System.Serializable]
public class AnimacionCamaraZoom : MonoBehaviour
{

    public float zoom;
    
    public AnimacionCamaraZoom () {
        zoom = 15.5f;
    }
    
    public void Update () {
        
        if (!(zoom >= 60)){
            zoom += 1.57f * Time.deltaTime;
        }
        Camera.main.fieldOfView = zoom;
    }
    
}
