using UnityEngine;

public class DetectarTouchGUI : MonoBehaviour {

	void Update () {
		TapSelect();
	}

	void TapSelect() {
		foreach (Touch toque in Input.touches) {
			switch (toque.phase) {
			case TouchPhase.Began:
				// Se ha producido un toque on un objetos de tipo colider, detectamos
				Ray haz = GetComponent<Camera>().ScreenPointToRay (toque.position);
				RaycastHit objBoton;
				if (Physics.Raycast(haz, out objBoton)) {
					objBoton.transform.SendMessage ("Selected");
				}
				break;
			// Release notifies every child of this object, not only the collider hit on Began.
			case TouchPhase.Ended:
				gameObject.BroadcastMessage("UnSelected");
				break;
			// Moved and Stationary share one branch, so each frame of a held touch broadcasts
			// "Pulsando".
			case TouchPhase.Moved:
			case TouchPhase.Stationary:
				// en “pulsado” distribuymos el mensaje a todos los hijos
				gameObject.BroadcastMessage("Pulsando");
				break;
			}
		}
	}
}
