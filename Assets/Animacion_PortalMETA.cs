/*
 * Spins its object every frame about its local up, left and forward axes, each at velocidad
 * degrees per second (99 by default).
 */
using UnityEngine;

[System.Serializable]
public class Animacion_PortalMETA : MonoBehaviour
{

    public int velocidad;
    
    public Animacion_PortalMETA () {
        velocidad = 99;
    }
    
    public void Update () {
        transform.Rotate(Vector3.up * velocidad * Time.deltaTime);
        transform.Rotate(Vector3.left * velocidad * Time.deltaTime);
        transform.Rotate(Vector3.forward * velocidad * Time.deltaTime);
    }
    
}
