using UnityEngine; // Necesario para usar Mono
using System.Collections;  // Incluir siempre para usar esta funcionalidad de C#

/// <summary>
/// Controla el comportamiento del marker cuando lo encuentra <see cref="TrackLvl1"/>
/// </summary>
/// <remarks>
///  Especifica aquí los campos a rellenar en el inspector i los métodos y clases
/// </remarks>
public class TrackLvl1 : MonoBehaviour, ITrackableEventHandler {
	private TrackableBehaviour mTrackableBehaviour;

	/// <summary>
	/// Frame 0 ; Start se llama cuando se crea la instancia <see cref="Start"/>
	/// </summary>
	/// <remarks>
	/// Inicialización de componentes
	/// </remarks>
	void Start ()
	{
		mTrackableBehaviour = GetComponent<TrackableBehaviour>();
		// Without a TrackableBehaviour on this object, no handler is registered and children keep
		// their editor state.
		if (mTrackableBehaviour) {
			mTrackableBehaviour.RegisterTrackableEventHandler(this);
		}

	}

	/// <summary>
	/// Implementación de la interfaz <see cref="ITrackableEventHandler"/> para cambio de estado
	/// </summary>
	public void OnTrackableStateChanged(
		TrackableBehaviour.Status previousStatus,
		TrackableBehaviour.Status newStatus)
	{
		// Only these three statuses count as found. Every other new status hides the children,
		// whatever the previous status was.
		if (newStatus == TrackableBehaviour.Status.DETECTED ||
		    newStatus == TrackableBehaviour.Status.TRACKED ||
		    newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED) {
			OnTrackingFound();
		}
		else {
			OnTrackingLost();
		}
	}

	/// <summary>
	/// Propociona funciones cuando encuentra un marker
	/// </summary>
	/// <remarks>
	/// Se manda un mensaje cuando encuentra un marker
	/// </remarks>
	private void OnTrackingFound() {
		// Passing true includes children under inactive objects. Only the components are toggled,
		// so scripts on these objects keep running.
		Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
		Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);
		
		// Enable rendering:
		foreach (Renderer component in rendererComponents) {
			component.enabled = true;
		}
		
		// Enable colliders:
		foreach (Collider component in colliderComponents) {
			component.enabled = true;
		}
		
		Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");
	}

	/// <summary>
	/// Dispara las funciones cuando no encuentra un marker
	/// </summary>
	/// <remarks>
	/// Se manda un mensaje cuando no encuentra un marker
	/// </remarks>
	private void OnTrackingLost() {
		Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
		Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);
		
		// Disable rendering:
		foreach (Renderer component in rendererComponents) {
			component.enabled = false;
		}
		
		// Disable colliders:
		foreach (Collider component in colliderComponents) {
			// Disabled colliders stop touch raycasts and mouse clicks from reaching models while
			// the marker is lost.
			component.enabled = false;
		}
		
		Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");
	}
	
}
