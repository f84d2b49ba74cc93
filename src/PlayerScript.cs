/*
 * Drives a physics-based fighter whose four motorized arm hinges swing out together while the
 * right arrow key is held and swing back when it is released. A tilt-correcting torque keeps the
 * body upright while it touches the ground. Other code reports ground contact through the two
 * public flags, and Update merges them into one grounded state. PunchArrived pauses the righting,
 * and SleepCD ends that pause after a random delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PlayerScript : MonoBehaviour {

	GameObject rightUpperArm, rightDownArm, leftUpperArm, leftDownArm,mouth;
	/// <summary>
	/// One motor value is reused for all four hinges. JointMotor2D is a struct, so each assignment
	/// to a joint copies the current speed, and the field can then be rewritten for the next joint.
	/// </summary>
	JointMotor2D normalMotor;
	public bool rigthPunch, leftPunch;
	bool lor, punching;
	/// <summary>
	/// Multiplies every motor speed, so a value of -1 reverses the rest pose and every punch and
	/// pull direction.
	/// </summary>
	public int sign=1;
	public Sprite[] mouths;
	bool leftOnGraund,rightOnGraound,onGraound,sleepOnGraund;



	void Start () {
	
		GetComponent<Rigidbody2D>().centerOfMass=new Vector2(0,-3f);
		normalMotor.maxMotorTorque=100;
		
		rightUpperArm=transform.FindChild("RightArm").gameObject;
		rightDownArm=transform.FindChild("RightArm/Leg1").gameObject;
		
		leftUpperArm=transform.FindChild("LeftArm").gameObject;
		leftDownArm=transform.FindChild("LeftArm/Leg1").gameObject;
		
		mouth=transform.FindChild("Head/Mouth").gameObject;
		
		
		rightDownArm.GetComponent<HingeJoint2D>().useMotor=true;
		rightUpperArm.GetComponent<HingeJoint2D>().useMotor=true;
		leftDownArm.GetComponent<HingeJoint2D>().useMotor=true;
		leftUpperArm.GetComponent<HingeJoint2D>().useMotor=true;
		
		// In the rest pose the lower segments turn at -100*sign and the upper arms at +100*sign,
		// each limited to 100 torque.
		normalMotor.motorSpeed=-100*sign;
		
		rightDownArm.GetComponent<HingeJoint2D>().motor=normalMotor;
		
		normalMotor.motorSpeed=100*sign;
		rightUpperArm.GetComponent<HingeJoint2D>().motor=normalMotor;
		
		normalMotor.motorSpeed=-100*sign;
		leftDownArm.GetComponent<HingeJoint2D>().motor=normalMotor;
		
		normalMotor.motorSpeed=100*sign;
		leftUpperArm.GetComponent<HingeJoint2D>().motor=normalMotor;
	}
	


	void Update () {

		if(!sleepOnGraund)	
			HaciYatmaz();


		
		if(Input.GetKeyDown(KeyCode.RightArrow)){
			lor=!lor;
			mouth.GetComponent<SpriteRenderer>().sprite=mouths[Random.Range(0,mouths.Length)];
			PunchIt();
			punching=true;
			// onGraound still holds the value computed at the end of the previous Update. The jump
			// pushes along the body's up axis with its vertical part forced positive, so a tilted
			// body still rises. For example, up = (0.5, -0.87) gives a force of (1500, 2610).
			if(onGraound){
				GetComponent<Rigidbody2D>().AddForce(new Vector2(transform.up.x,Mathf.Abs(transform.up.y))*3000);
			}
			
		}
		if(Input.GetKeyUp(KeyCode.RightArrow)){
			PullIt();
			punching=false;
			mouth.GetComponent<SpriteRenderer>().sprite=mouths[1];
		}
		
		if(leftOnGraund || rightOnGraound){
			onGraound=true;
		}else{
			onGraound=false;
		}

	}
	
	public bool LeftOnGraund {
		get {
			return leftOnGraund;
		}
		set {
			leftOnGraund = value;
		}
	}
	public bool RightOnGraound {
		get {
			return rightOnGraound;
		}
		set {
			rightOnGraound = value;
		}
	}
	
	/// <summary>
	/// Called when a hit lands. Righting stays off for a random 1 to 3 seconds; a repeated hit
	/// replaces the running timer.
	/// </summary>
	public void PunchArrived(){
		sleepOnGraund=true;		
		StopCoroutine("SleepCD");
		StartCoroutine("SleepCD");
	}
	
	
	void PunchIt(){
		
		LeftHit();
		RightHit();
		
		
	}
	void PullIt(){
		RightPull();
		LeftPull();
	}
	
	
	void RightHit(){
		normalMotor.motorSpeed=900*sign;
		rightDownArm.GetComponent<HingeJoint2D>().motor=normalMotor;
		
		normalMotor.motorSpeed=-1000*sign;
		rightUpperArm.GetComponent<HingeJoint2D>().motor=normalMotor;
	}
	void RightPull(){
		normalMotor.motorSpeed=-1000*sign;
		rightDownArm.GetComponent<HingeJoint2D>().motor=normalMotor;
		
		normalMotor.motorSpeed=1000*sign;
		rightUpperArm.GetComponent<HingeJoint2D>().motor=normalMotor;
	}
	
	
	void LeftHit(){
		normalMotor.motorSpeed=900*sign;
		leftDownArm.GetComponent<HingeJoint2D>().motor=normalMotor;
		
		normalMotor.motorSpeed=-1000*sign;
		leftUpperArm.GetComponent<HingeJoint2D>().motor=normalMotor;
	}
	void LeftPull(){
		normalMotor.motorSpeed=-1000*sign;
		leftDownArm.GetComponent<HingeJoint2D>().motor=normalMotor;
		
		normalMotor.motorSpeed=1000*sign;
		leftUpperArm.GetComponent<HingeJoint2D>().motor=normalMotor;
	}
	/// <summary>
	/// The restoring torque scales with the tilt: z = 30 gives -70*3 = -210, and z = 330 gives
	/// +210. Angles between 100 and 260 get no torque. The spin clamp to ±20 runs even off the
	/// ground.
	/// </summary>
	void HaciYatmaz(){
		Debug.Log(onGraound);
		if(onGraound){
			if(transform.rotation.eulerAngles.z>0){ 
			if(transform.rotation.eulerAngles.z<100) {  
				GetComponent<Rigidbody2D>().AddTorque(-70*(transform.rotation.eulerAngles.z/10));
			}}
			if(transform.rotation.eulerAngles.z>260){ 
			if(transform.rotation.eulerAngles.z<360){ 
				GetComponent<Rigidbody2D>().AddTorque(70*((360-transform.rotation.eulerAngles.z)/10));
			}
			}
		}
				
		if(GetComponent<Rigidbody2D>().angularVelocity>20){
			GetComponent<Rigidbody2D>().angularVelocity=20;
		}
		if(GetComponent<Rigidbody2D>().angularVelocity<-20){
			GetComponent<Rigidbody2D>().angularVelocity=-20;
		}
		
		
	}
	
	IEnumerator SleepCD(){
		yield return new WaitForSeconds(Random.Range(1f,3f));
		sleepOnGraund=false;
	}
	
	
	
	
	
}
