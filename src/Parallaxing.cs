using UnityEngine;

public class Parallaxing : MonoBehaviour {
	public Transform[] backgrounds;	
	public float[] parallaxScales;	
	public float smoothing = 1f;	
	
	private Transform cam;			
	private Vector3 previousCamPosition;

	void Awake () {
		cam = Camera.main.transform;
	}
	
	
	/// <summary>
	/// Seeding the previous position here makes the first frame's camera delta zero.
	/// </summary>
	void Start () {
		// store the previous frame's camera position
		previousCamPosition = cam.position;
		// store the "parallax scale" values in the parallaxScales array
		parallaxScales = new float[backgrounds.Length];
		
		// parallaxScale will be the negative distance on the z axis from camera
		for (int i = 0; i < backgrounds.Length; i++) {
			// Scale is the negated z, so a layer at z = 5 gets -5 and one at z = -5 gets 5. This
			// replaces any scales set in the inspector.
			parallaxScales[i] = backgrounds[i].position.z*-1;
		}

		}
	
	void Update () {
		// for each background
		for (int i = 0; i < backgrounds.Length; i++) {
			// the parallax is the opposite of the camera movement because the previsuos frame
			float parallax = (previousCamPosition.x - cam.position.x) * parallaxScales [i];

			float backgroundTargetPosX = backgrounds [i].position.x + parallax;

			Vector3 backgroundTargetPos = new Vector3 (backgroundTargetPosX, backgrounds [i].position.y, backgrounds [i].position.z);
		
			
			// lerp the background position a percent change every frame
			backgrounds[i].position = Vector3.Lerp(backgrounds[i].position, backgroundTargetPos, smoothing * Time.deltaTime);
		}
		
		// set the previousCamPos to the camera's position at end of frame
		previousCamPosition = cam.position;
	}
}
