/*
 * Turns on-screen button presses into motorcycle throttle and steering. Press and release handlers
 * set four flags, and each frame Update reads them and writes motorInput and steerInput on the
 * controller, finding one in the scene if none is assigned.
 */
using UnityEngine;

public class RMCMobileUI : MonoBehaviour {

	public RMCRealisticMotorcycleController RMCController;
	float MotorInput;
	public bool Racepressing, ReversePressing, LeftPressing, RightPressing;
	public int SteeringSpeed = 40;

	void Start (){

		if (!RMCController)
			RMCController = FindObjectOfType<RMCRealisticMotorcycleController>();
	}

	void Update(){


		if (!RMCController)
			RMCController = FindObjectOfType<RMCRealisticMotorcycleController>();
		if (!RMCController)
			return;

		if (Racepressing)
			RMCController.motorInput = 1;

		// This if/else is separate from the race check, so reverse wins when both are held;
		// throttle returns to 0 only when neither is held.
		if (ReversePressing)
			RMCController.motorInput = -1;

		else if (!Racepressing && !ReversePressing)
			RMCController.motorInput = 0;

		// Steering eases toward its target: at SteeringSpeed 40 and deltaTime 0.02, t is 0.8, so 0
		// becomes 0.8 in one frame.
		if (LeftPressing)
			RMCController.steerInput = Mathf.Lerp (RMCController.steerInput, -1, SteeringSpeed * Time.deltaTime);
		
		// If both sides are held, this second lerp pulls toward 1 after the left one.
		if (RightPressing)
			RMCController.steerInput = Mathf.Lerp (RMCController.steerInput, 1, SteeringSpeed * Time.deltaTime);

		else if (!LeftPressing && !RightPressing)
			RMCController.steerInput = Mathf.Lerp (RMCController.steerInput, 0, SteeringSpeed * Time.deltaTime);

	}

	public void RaceIsPressed(){

		Racepressing = true; 
	}

	public void RaceIsUnpressed(){
	
		Racepressing = false;
	}

	public void ReverseIsPressed(){
	
		ReversePressing = true;
	}

	public void ReverseIsUnpressed(){
	
		ReversePressing = false;
	}

	public void LeftIsPressed(){
	
		LeftPressing = true;

	}

	public void LeftIsUnpressed(){

		LeftPressing = false;

	}

	public void RightIsPressed(){
		
		RightPressing = true;
	
	}

	public void RightIsUnpressed(){
		RightPressing = false;

	}
}
