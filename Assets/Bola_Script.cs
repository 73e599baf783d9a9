/*
 * Moves the player ball by accelerometer tilt. A countdown keeps the rigidbody kinematic, shows
 * the remaining seconds and records the tilt as the neutral pose. It then releases the ball and
 * sets empezar_tiempo, and FixedUpdate pushes the ball along the tilt measured from that pose.
 */
using UnityEngine;

[System.Serializable]
public class Bola_Script : MonoBehaviour
{

    public float speed;
    
    private Camera  GUIcamara;
    
    private float inclinacionInicialY;
    
    private float inclinacionInicialX;
    
    public Vector3  dir;

    private TextMesh textoCuentaAtras;

    private float tiempo;

    private float tiempoRedondeado;

    private bool orientacionFaceUp;
    
    public Bola_Script () {
        speed = 50f;
        dir = Vector3.zero;
        tiempo = 3f;
    }
    
    public void OnCollisionEnter (Collision collision) {
        //Sonido si chocas muy fuerte
        if(collision.relativeVelocity.magnitude > 2){
            
            GetComponent<AudioSource>().Play();
        }
        
    }
    
    public void Start () {
        GUIcamara = GameObject.Find("CameraGUI3D").GetComponent<Camera>();
        textoCuentaAtras = GameObject.Find("TiempoCuentaAtras").GetComponent<TextMesh>();
    }
    
    public void Update () {

        // Skipped once empezar_tiempo is 1, until something else resets that shared flag.
        if (Opciones_Juego.estado_juego == "Inicio" && Opciones_Juego.empezar_tiempo == 0)
        {
                        if (GetComponent<Rigidbody>().isKinematic==false)
                            GetComponent<Rigidbody>().isKinematic = true;

                        tiempo -= 1 * Time.deltaTime;
                        // Rounds to the nearest whole second: tiempo 2.4 shows 2, and 0.4 already
                        // shows "GO!", while the ball stays frozen until tiempo reaches 0.
                        tiempoRedondeado = Mathf.Round(tiempo * 1) / 1;

                        if(tiempoRedondeado > 0)
                        {
                            textoCuentaAtras.text= ""+ tiempoRedondeado;

                            //La inclinacion inicial del dispositivo
                            inclinacionInicialY = -Input.acceleration.y;
                            inclinacionInicialX = -Input.acceleration.x;

                            if (Input.deviceOrientation == DeviceOrientation.FaceUp)
                                orientacionFaceUp = true;
                            else
                                orientacionFaceUp = false;
                        }
                        else
                        {
                            textoCuentaAtras.text = "GO!";
                        }

                        // Runs in one frame only; after it, empezar_tiempo is no longer 0, so the
                        // countdown branch is skipped.
                        if (tiempo <= 0)
                        {
                            GetComponent<Rigidbody>().isKinematic = false;
                            Opciones_Juego.empezar_tiempo = 1;
                            GUIcamara.GetComponent<BroadcastGUI3D>().Broadcast(false);
                        }
                    
        }
        if(Opciones_Juego.empezar_tiempo == 1){
                        if(GetComponent<Rigidbody>().IsSleeping()){
                            
                            GetComponent<Rigidbody>().WakeUp();
                        }
        }
        
    }
    
    public void FixedUpdate () {
        // Only the AddForce is conditional: below y -280 it adds 110 upward each physics step, and
        // the lines after it run every step.
        if(transform.position.y<-280)
                GetComponent<Rigidbody>().AddForce(Vector3.up*110);
                
                dir = Vector3.zero;

                
                
                
                        // dir is the change in tilt since calibration, with both axes flipped if
                        // the device lay face up then. Example: baseline y 0.2 and current y 0.5
                        // give dir.z 0.3, or -0.3 face up.
                        if(orientacionFaceUp)
                        {
                            dir.z = Input.acceleration.y + inclinacionInicialY;
                            dir.z = dir.z*-1;
                            dir.x = Input.acceleration.x + inclinacionInicialX;
                            dir.x = dir.x*-1;
                        }
                                
                                else
                                 {
                                    dir.z = Input.acceleration.y + inclinacionInicialY;
                                    dir.x = Input.acceleration.x + inclinacionInicialX;
                                }


                                    
                                    

                // Caps the length at 1, so the force never exceeds speed; while the body is still
                // kinematic the force has no effect.
                if (dir.sqrMagnitude > 1)
                    dir.Normalize();

                GetComponent<Rigidbody>().AddForce(dir*speed);

                
    }
    
}
