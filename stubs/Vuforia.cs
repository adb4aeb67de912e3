// Stand-in for the Vuforia AR SDK's image target (TrackableBehaviour) and surface handling. Not the SDK:
// no camera or device is read; the host reports what the camera would see with Report.
using System.Collections.Generic;
using UnityEngine;

public interface ITrackableEventHandler {
	void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
}

public class TrackableBehaviour : MonoBehaviour {
	public enum Status { UNKNOWN, UNDEFINED, NOT_FOUND, DETECTED, TRACKED, EXTENDED_TRACKED }

	public string TrackableName;
	public Status CurrentStatus = Status.UNKNOWN;
	List<ITrackableEventHandler> handlers = new List<ITrackableEventHandler>();

	public void RegisterTrackableEventHandler(ITrackableEventHandler handler) {
		handlers.Add(handler);
	}

	/// <summary>The host's part: the camera now sees this target with that status.</summary>
	public void Report(Status newStatus) {
		Status previous = CurrentStatus;
		CurrentStatus = newStatus;
		foreach (ITrackableEventHandler h in handlers) h.OnTrackableStateChanged(previous, newStatus);
	}
}

public static class SurfaceUtilities {
	public static int width, height;
	/// <summary>Keeps the size of the surface the camera image is drawn on.</summary>
	public static void OnSurfaceChanged(int screenWidth, int screenHeight) {
		width = screenWidth;
		height = screenHeight;
	}
}
