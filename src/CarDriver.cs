/*
 * Drives a wheel-collider truck each frame from arrow keys, on-screen button flags or device tilt,
 * and checks whether it has come to rest on tagged ground to run level logic. Update calls
 * moveCar, which sets motor, brake and steer values on the four WheelColliders, then gethited,
 * which reads the ground under each wheel once the truck is stopped. The touch methods only flip
 * flags (forCheck, revCheck, brake, leftCheckB, rightCheckB) that moveCar reads on its next call,
 * and ReverseCar cycles the rev state that touchDownForword consults. Collecting snow, either by
 * stopping with all four wheels on TakeSnow ground or by entering a TakeSnow trigger twice, sets
 * rollar, and several ParkPlace levels call over only once rollar is set. PlayerPrefs keys choose
 * the steering mode, the level branch and whether over acts.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarDriver : MonoBehaviour
{

    /// <summary>
    /// Motor torque given to every wheel when driving forward; the same number also scales the
    /// extra body force.
    /// </summary>
    public float maxTroque = 300f;
    /// <summary>
    /// Size of the reverse torque; it is negated before it reaches the wheels and the body force.
    /// </summary>
    public float revMaxTroque = 150f;
    /// <summary>
    /// Compared with speed, which is in km/h, but also used as the divisor for speedFactor, which
    /// works on m/s.
    /// </summary>
    public int topSpeed = 300;
    /// <summary>
    /// Brake torque put on every wheel when coasting, when over top speed, or while the wheels
    /// still turn against the chosen direction.
    /// </summary>
    public float decellarationSpeed = 30.0f;
    /// <summary>
    /// Steering flags set by the left and right touch buttons; moveCar reads them only when the
    /// Controller preference is 2.
    /// </summary>
    public bool leftCheckB;
    public bool rightCheckB;
    /// <summary>
    /// Filled by GetGroundHit in gethited and read only after all four calls return true.
    /// </summary>
    WheelHit WheelHitRL;
    WheelHit WheelHitRR;
    WheelHit WheelHitFL;
    WheelHit WheelHitFR;
    /// <summary>
    /// Brake torque used while the brake button is held; it replaces whatever brake torque the
    /// drive logic set in the same frame.
    /// </summary>
    public float brakeValue = 50f;
    /// <summary>
    /// Body speed in km/h (velocity magnitude times 3.6); it is also passed to the sound component.
    /// </summary>
    public float speed;
    public WheelCollider FrontLeftWheel;
    public WheelCollider FrontRightWheel;
    public WheelCollider RearLeftWheel;
    public WheelCollider RearRightWheel;
    /// <summary>
    /// Flags for Controller mode 0; they only decide whether currentsteer is applied to the wheels
    /// or cleared.
    /// </summary>
    public bool leftCheck;
    public bool rightCheck;
    /// <summary>
    /// Set by touchDownForword and cleared by touchUpForword; either one acts like holding the up
    /// or down key.
    /// </summary>
    bool forCheck;
    bool revCheck;
    public float currentSpeed;
    public float currentsteer;
    /// <summary>
    /// Steer angle limits in degrees: 30 when stopped, falling toward 5 as speedFactor nears 1.
    /// </summary>
    float lowspeedSteer = 30.0f;
    float highspeedsteer = 5.0f;
    public float speedFactor;
    public float tiltangle = 50.0f;

    public Vector3 centerofMass1; //shifting of center of mass for gravity



    /// <summary>
    /// Each flag lets its gethited branch run once; the branch clears the flag after acting.
    /// </summary>
    public bool TakeSnow=true;
    public bool ParkPlace=true;

    public Rigidbody rb;
    int r2;

    public Transform FL;
    public Transform RL;
    public Transform FR;
    public Transform RR;

    /// <summary>
    /// ReverseCar moves this dot by changing its pivot to show the current rev state.
    /// </summary>
    public RawImage ReverseDot;
    /// <summary>
    /// State from 0 to 3, cycled by ReverseCar: pressing the accelerator drives forward at 1 and in
    /// reverse at 3, and gives no drive at 0 or 2.
    /// </summary>
    public int rev;
    bool brake;
    /// <summary>
    /// Set to 1 once snow has been collected; several ParkPlace levels call over only when it is at
    /// least 1, and it is reset to 0 after that call.
    /// </summary>
    public int rollar = 0;
    /// <summary>
    /// Counts entries into TakeSnow triggers and goes back to 0 on the second entry.
    /// </summary>
    public int trigger2time = 0;
    public Animation rollertext;
    void Start()
    {
        // Replaces the automatic center of mass with the inspector offset, given in the body's
        // local space.
        GetComponent<Rigidbody>().centerOfMass = centerofMass1;
        rb = GetComponent<Rigidbody>();
        // Resets the one-shot flags and the snow state so a new instance starts with both ground
        // checks armed and no snow collected.
        TakeSnow = true;
        ParkPlace = true;
        rollar = 0;
    }
    void Update()
    {

        // moveCar runs first so that speed is current when gethited tests it.
        moveCar();
        gethited();

 
       
     

    }
    public void moveCar()
    {
        // Needs an object named forSound with a BGSound component. It receives speed as set on the
        // previous call, truncated to int, because speed is recomputed further down.
        GameObject go = GameObject.Find("forSound");
        BGSound bd = go.GetComponent<BGSound>();
        bd.CurentSpeed = (int)speed;

        // Forward takes priority: when forward and reverse input are both active, only this branch
        // runs.
        if (forCheck || Input.GetKey("up"))
        {

            speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
            speedFactor *= 3.2f;

            // Its sign follows the rear-left wheel's rpm; in this method only the sign is tested,
            // to see whether the wheel still turns the other way.
            currentSpeed = 2 * 22 / 7 * RearLeftWheel.radius * RearLeftWheel.rpm * 60 / 1000; //speed of car
            currentSpeed = Mathf.Round(currentSpeed);
            // Example: a body velocity of 20 m/s gives speed 72, which is then compared with
            // topSpeed.
            speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;


            // Above topSpeed the drive is cut and the coasting brake is applied instead.
            if (speed <= topSpeed)
            {

                // Still rolling backwards while forward is held, so it brakes with no drive torque
                // and only adds drive torque once the wheel stops going backwards.
                if (currentSpeed < 0)
                {
                    RearLeftWheel.motorTorque = 0f;
                    RearRightWheel.motorTorque = 0f;
                    FrontLeftWheel.motorTorque = 0f;
                    FrontRightWheel.motorTorque = 0f;

                    RearLeftWheel.brakeTorque = decellarationSpeed;
                    RearRightWheel.brakeTorque = decellarationSpeed;
                    FrontLeftWheel.brakeTorque = decellarationSpeed;
                    FrontRightWheel.brakeTorque = decellarationSpeed;

                }
                else
                {
                    // Brakes are released before torque is applied, or the coasting brake left
                    // from an earlier frame would work against the drive.
                    RearLeftWheel.brakeTorque = 0f;
                    RearRightWheel.brakeTorque = 0f;
                    FrontLeftWheel.brakeTorque = 0f;
                    FrontRightWheel.brakeTorque = 0f;

                    RearLeftWheel.motorTorque = maxTroque;
                    RearRightWheel.motorTorque = maxTroque;
                    FrontLeftWheel.motorTorque = maxTroque;
                    FrontRightWheel.motorTorque = maxTroque;



                    // Adds a push along the body's local x axis on top of the wheel torque, scaled
                    // by the same maxTroque value.
                    rb.AddForce(transform.right * maxTroque);




                }
               

            }
            else
            {
                RearLeftWheel.motorTorque = 0f;
                RearRightWheel.motorTorque = 0f;
                FrontLeftWheel.motorTorque = 0f;
                FrontRightWheel.motorTorque = 0f;

                RearLeftWheel.brakeTorque = decellarationSpeed;
                RearRightWheel.brakeTorque = decellarationSpeed;
                FrontLeftWheel.brakeTorque = decellarationSpeed;
                FrontRightWheel.brakeTorque = decellarationSpeed;
            }
        }
        else if (revCheck || Input.GetKey("down"))
        {

          

            currentSpeed = 2 * 22 / 7 * RearLeftWheel.radius * RearLeftWheel.rpm * 60 / 1000; //speed of car
            currentSpeed = Mathf.Round(currentSpeed);
            speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;


            if (speed <= topSpeed)
            {
                // Mirror of the forward case: a positive currentSpeed means the truck still rolls
                // forward, so it brakes until the wheel stops and then drives with the negated
                // revMaxTroque.
                if (currentSpeed > 0)
                {
                    RearLeftWheel.motorTorque = 0f;
                    RearRightWheel.motorTorque = 0f;
                    FrontLeftWheel.motorTorque = 0f;
                    FrontRightWheel.motorTorque = 0f;

                    RearLeftWheel.brakeTorque = decellarationSpeed;
                    RearRightWheel.brakeTorque = decellarationSpeed;
                    FrontLeftWheel.brakeTorque = decellarationSpeed;
                    FrontRightWheel.brakeTorque = decellarationSpeed;

                }
                else
                {
                    RearLeftWheel.brakeTorque = 0f;
                    RearRightWheel.brakeTorque = 0f;
                    FrontLeftWheel.brakeTorque = 0f;
                    FrontRightWheel.brakeTorque = 0f;

                    RearLeftWheel.motorTorque = revMaxTroque * -1;
                    RearRightWheel.motorTorque = revMaxTroque * -1;
                    FrontLeftWheel.motorTorque = revMaxTroque * -1;
                    FrontRightWheel.motorTorque = revMaxTroque * -1;

                    // Mirror of the forward push: back along the local right axis.
                    rb.AddForce(transform.right * (revMaxTroque * -1));


                }
               

            }
            else
            {
                RearLeftWheel.motorTorque = 0f;
                RearRightWheel.motorTorque = 0f;
                FrontLeftWheel.motorTorque = 0f;
                FrontRightWheel.motorTorque = 0f;

                RearLeftWheel.brakeTorque = decellarationSpeed;
                RearRightWheel.brakeTorque = decellarationSpeed;
                FrontLeftWheel.brakeTorque = decellarationSpeed;
                FrontRightWheel.brakeTorque = decellarationSpeed;
            }
        }
        else
        {
            // With no drive input, speed is still updated and the coasting brake slows the truck,
            // so it never rolls freely.
            speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;

            RearLeftWheel.motorTorque = 0f;
            RearRightWheel.motorTorque = 0f;
            FrontLeftWheel.motorTorque = 0f;
            FrontRightWheel.motorTorque = 0f;

            RearLeftWheel.brakeTorque = decellarationSpeed;
            RearRightWheel.brakeTorque = decellarationSpeed;
            FrontLeftWheel.brakeTorque = decellarationSpeed;
            FrontRightWheel.brakeTorque = decellarationSpeed;
        }

        // 2 steers from the keys and button flags, 1 from device tilt, and 0 from leftCheck or
        // rightCheck with currentsteer; any other value leaves the steer angles as they were.
        int controller = PlayerPrefs.GetInt("Controller");



        if (controller == 2)
        {


            if (leftCheckB || Input.GetKey("left"))
            {
                // Steering narrows as body speed in m/s rises. Example with topSpeed 300: 50 m/s
                // gives 50/300*2.8 ≈ 0.47, and Lerp(30, 5, 0.47) ≈ 18.3 degrees; from about 107
                // m/s on, Lerp clamps t to 1 and the angle stays at 5.
                speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
                speedFactor *= 2.8f;

                currentsteer = Mathf.Lerp(lowspeedSteer, highspeedsteer, speedFactor);
                // A negative angle turns the wheels left; the right branch uses the same size with
                // a positive sign.
                FrontLeftWheel.steerAngle = currentsteer * -1;
                FrontRightWheel.steerAngle = currentsteer * -1;
            }
            else if (rightCheckB || Input.GetKey("right"))
            {

                speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
                speedFactor *= 2.8f;

                currentsteer = Mathf.Lerp(lowspeedSteer, highspeedsteer, speedFactor);

                FrontLeftWheel.steerAngle = currentsteer * 1;
                FrontRightWheel.steerAngle = currentsteer * 1;

            }
            else
            {
                FrontLeftWheel.steerAngle = 0f;
                FrontRightWheel.steerAngle = 0f;
            }
        }
        else if (controller == 1)
        {
            // The tilt along the device x axis times tiltangle becomes the steer value; with the
            // default 50, a reading of 0.5 gives 25 degrees. The wheels get the value on the next
            // call, because the assignment to them comes first.
            FrontLeftWheel.steerAngle = currentsteer;
            FrontRightWheel.steerAngle = currentsteer;
            currentsteer = Input.acceleration.x * tiltangle;

        }
        else if (controller == 0)
        {
      
            // Applies currentsteer as it already stands; this branch does not compute it, and the
            // final else clears it when neither flag is set.
            if (leftCheck)
            {
              
                speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
               

                FrontLeftWheel.steerAngle = currentsteer;
                FrontRightWheel.steerAngle = currentsteer;
            }
            else if (rightCheck)
            {

                speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
               
                FrontLeftWheel.steerAngle = currentsteer;
                FrontRightWheel.steerAngle = currentsteer;

            }
            else
            {
                FrontLeftWheel.steerAngle = 0f;
                FrontRightWheel.steerAngle = 0f;
                currentsteer = 0f;


            }
        }

       


        // Runs after all drive branches so the brake button overrides their brake torque; the
        // motor torque they set stays as it is.
        if (brake)
        {


            RearLeftWheel.brakeTorque = brakeValue;
            RearRightWheel.brakeTorque = brakeValue;
            FrontLeftWheel.brakeTorque = brakeValue;
            FrontRightWheel.brakeTorque = brakeValue;
        }


    }

    /// <summary>
    /// Picks the direction from rev when the accelerator is pressed: 3 sets reverse, 1 sets
    /// forward, and any other value clears both and stops the accelerating sound.
    /// </summary>
    public void touchDownForword()
    {
        if (rev == 3)
        {
            revCheck = true;
            forCheck = false;
          
            // The accelerating sound is turned on only for truck 5 and only when soundImage is not
            // 1; releasing the button always turns it off.
            if (PlayerPrefs.GetInt("MySnowTruck") == 5){
                int x = PlayerPrefs.GetInt("soundImage");
               if(  x != 1)
                { 
                GameObject go = GameObject.Find("forSound");
                BGSound bd = go.GetComponent<BGSound>();
                bd.IsACCELARATING = true;
                }

            }


        }
        else if (rev == 1)
        {
            forCheck = true;
            revCheck = false;


            if (PlayerPrefs.GetInt("MySnowTruck") == 5)
            {
                int x = PlayerPrefs.GetInt("soundImage");
                if ( x != 1)
                {
                    GameObject go = GameObject.Find("forSound");
                    BGSound bd = go.GetComponent<BGSound>();
                    bd.IsACCELARATING = true;
                }
             

            }
        }
        else
        {
            forCheck = false;
            revCheck = false;

            GameObject go = GameObject.Find("forSound");
            BGSound bd = go.GetComponent<BGSound>();
            bd.IsACCELARATING = false;

        }



    }
    /// <summary>
    /// Clears both directions, so moveCar falls into the coasting-brake branch on its next call.
    /// </summary>
    public void touchUpForword()
    {
        forCheck = false;
        revCheck = false;

        GameObject go = GameObject.Find("forSound");
        BGSound bd = go.GetComponent<BGSound>();
        bd.IsACCELARATING = false;



    }

    public void touchDownBack()
    {
        // Only sets the flag; moveCar applies brakeValue for as long as it stays true.
        brake = true;
    }
    public void touchUpBack()
    {
        brake = false;
    }

    /// <summary>
    /// Cycles rev 0→1→2→3→0 and moves the dot through its pivot y: going to 1 gives -0.25, going to
    /// 3 gives 1.22, and 0 and 2 both use 0.5.
    /// </summary>
    public void ReverseCar()
    {

        if (rev == 0)
        {
            ReverseDot.rectTransform.pivot = new Vector2(0.33f, -0.25f);
            rev = 1;

        }
        else if (rev == 1)
        {
            ReverseDot.rectTransform.pivot = new Vector2(0.33f, 0.5f);
            rev = 2;

        }
        else if (rev == 2)
        {
            ReverseDot.rectTransform.pivot = new Vector2(0.33f,1.22f);
            rev = 3;
        }
        else
        {
            ReverseDot.rectTransform.pivot = new Vector2(0.33f, 0.5f);
            rev = 0;
        }

    }

    public void touchDownLeft()
    {


        // moveCar reads this only in Controller mode 2.
        leftCheckB = true;

    }
    public void touchUpLeft()
    {



        leftCheckB = false;

    }

    public void touchDownRight()
    {

        rightCheckB = true;

    }

    public void touchUpRight()
    {

        rightCheckB = false;


    }
    /// <summary>
    /// Acts only when the truck is nearly stopped and all four wheels touch ground; the tags of the
    /// four ground colliders then choose between the parking branch and the snow branch.
    /// </summary>
    private void gethited()
    {

        // The int cast truncates, so any speed under 1 km/h counts as stopped.
        if ((int)speed == 0)
        {

     

        // The && chain stops at the first wheel that is off the ground and leaves the later hits
        // unfilled, which is why all four must succeed before any collider is read.
        if ( RearLeftWheel.GetGroundHit(out WheelHitRL) &&
              RearRightWheel.GetGroundHit(out WheelHitRR) &&
             FrontLeftWheel.GetGroundHit(out WheelHitFL) &&
             FrontRightWheel.GetGroundHit(out WheelHitFR)

        )
        {
           

           
                // Every wheel must rest on ParkPlace ground; if only some do, the snow check below
                // is tried instead.
                if ( WheelHitFL.collider.gameObject.tag == "ParkPlace" && WheelHitFR.collider.gameObject.tag == "ParkPlace" && WheelHitRL.collider.gameObject.tag == "ParkPlace" && WheelHitRR.collider.gameObject.tag == "ParkPlace")
                {

                    // One-shot guard: the branches that change the scene clear ParkPlace, and over
                    // clears it when it acts, so this block does not repeat on every stopped
                    // frame.
                    if (this.ParkPlace)
                {
                    // Levels 5, 1, 3, 8, 10, 12 and 15 call over only after snow was collected; 9,
                    // 11 and 14 set up the next stage instead; any other level calls over at once.
                    if (PlayerPrefs.GetInt("ParkingPlace") == 5)
                    {
                        if (this.rollar >= 1)
                        {
                            over();
                            this.rollar = 0;
                        }
                    }

                    else if (PlayerPrefs.GetInt("ParkingPlace") == 1)
                    {
                        if (this.rollar >= 1)
                        {
                            over();
                            this.rollar = 0;
                        }
                    }
                    else if (PlayerPrefs.GetInt("ParkingPlace") == 3)
                    {
                        if (this.rollar >= 1)
                        {
                            over();
                            this.rollar = 0;
                        }

                    }
                    else if (PlayerPrefs.GetInt("ParkingPlace") == 8)
                    {
                        if (this.rollar >= 1)
                        {
                            over();
                            this.rollar = 0;
                        }


                    }
                    else if (PlayerPrefs.GetInt("ParkingPlace") == 9)
                    {

                        // Needs MainCamera with PlayArea and BodyRotation; rotation sliders 5 and
                        // 6 are turned on here.
                        GameObject mainCamera = GameObject.Find("MainCamera");
                        PlayArea play = mainCamera.GetComponent<PlayArea>();

                        play.Jscript.angle = 90;
                        play.GetComponent<BodyRotation>().RotationSlider[5].gameObject.SetActive(true);
                        play.GetComponent<BodyRotation>().RotationSlider[6].gameObject.SetActive(true);
                        // Frees the Handle_4 object: its collider is enabled, a Rigidbody is added
                        // and its parent is cleared, so it then moves under physics on its own.
                        GameObject go = GameObject.FindGameObjectWithTag("Handle_4");
                        go.GetComponent<CapsuleCollider>().enabled = true;
                        go.AddComponent<Rigidbody>();
                        go.transform.parent = null;
                        this.ParkPlace = false;

                    }
                    else if (PlayerPrefs.GetInt("ParkingPlace") == 10)
                    {
                        if (this.rollar >= 1)
                        {
                            over();
                            this.rollar = 0;
                        }
                    }
                    else if (PlayerPrefs.GetInt("ParkingPlace") == 11)
                    {
                        // Snaps the truck to a fixed pose, then hands control to rotation sliders
                        // 0 to 3 by disabling the steering, accelerator and brake controls on
                        // PlayArea.
                        transform.position = new Vector3(1.713f, -3.673f, 57.209f);
                        transform.rotation = Quaternion.Euler(0, 30, 0);

                        GameObject mainCamera = GameObject.Find("MainCamera");
                        PlayArea play = mainCamera.GetComponent<PlayArea>();

                        play.Jscript.angle = 135;
                        play.Jscript.distance = 1.8f;

                        play.GetComponent<BodyRotation>().RotationSlider[0].gameObject.SetActive(true);
                        play.GetComponent<BodyRotation>().RotationSlider[1].gameObject.SetActive(true);
                        play.GetComponent<BodyRotation>().RotationSlider[2].gameObject.SetActive(true);
                        play.GetComponent<BodyRotation>().RotationSlider[3].gameObject.SetActive(true);
                        play.SteeringB.enabled = false;
                        play.AccB.enabled = false;
                        play.BrakeB.enabled = false;
                        this.ParkPlace = false;

                    }
                    else if (PlayerPrefs.GetInt("ParkingPlace") == 12)
                    {
                        if (this.rollar >= 1)
                        {
                            over();
                            this.rollar = 0;
                        }
                    }
                    else if (PlayerPrefs.GetInt("ParkingPlace") == 14)
                    {
                        // Same handle release as level 9, except the parent is cleared before the
                        // Rigidbody is added.
                        GameObject go = GameObject.FindGameObjectWithTag("Handle_4");
                        go.GetComponent<CapsuleCollider>().enabled = true;
                        go.gameObject.transform.parent = null;
                        go.AddComponent<Rigidbody>();
                        GameObject mainCamera = GameObject.Find("MainCamera");
                        PlayArea play = mainCamera.GetComponent<PlayArea>();

                        play.Jscript.angle = 90;
                        this.ParkPlace = false;
                    }
                    else if (PlayerPrefs.GetInt("ParkingPlace") == 15)
                    {
                        if (this.rollar >= 1)
                        {
                            over();
                            this.rollar = 0;
                        }
                    }
                    else
                    {
                        over();
                    }
                    }
            } 
            else if ( WheelHitFL.collider.gameObject.tag == "TakeSnow" && WheelHitFR.collider.gameObject.tag == "TakeSnow" && WheelHitRL.collider.gameObject.tag == "TakeSnow" && WheelHitRR.collider.gameObject.tag == "TakeSnow" &&  TakeSnow == true)
            {
                // Each level sets its own camera and slider state here and clears TakeSnow so it
                // runs once; the pickup levels change the angle of 90 set here to 0.
                GameObject mainCamera = GameObject.Find("MainCamera");
                PlayArea play = mainCamera.GetComponent<PlayArea>();

                play.Jscript.angle = 90;
                // Levels 14, 4, 2 and 7 open rotation sliders for the next stage, and 2 and 7 also
                // snap the truck to a fixed pose.
                if (PlayerPrefs.GetInt("ParkingPlace") == 14)
                {
                    play.GetComponent<BodyRotation>().RotationSlider[5].gameObject.SetActive(true);
                    play.GetComponent<BodyRotation>().RotationSlider[6].gameObject.SetActive(true);

                    this.TakeSnow = false;


                }
                else if (PlayerPrefs.GetInt("ParkingPlace") == 4)
                {

                   
                    play.GetComponent<BodyRotation>().RotationSlider[4].gameObject.SetActive(true);

                    this.TakeSnow = false;


                }
                else if (PlayerPrefs.GetInt("ParkingPlace") == 2)
                {
                    transform.position = new Vector3(-2.697f, -3.372f, 24.073f);
                    transform.rotation = Quaternion.Euler(0, 130, 0);

                    play.GetComponent<BodyRotation>().RotationSlider[4].gameObject.SetActive(true);

                    this.TakeSnow = false;
                }
                else if (PlayerPrefs.GetInt("ParkingPlace") == 7)
                {
                    transform.position = new Vector3(-2.675f, -2.314f, -7.318f);
                    transform.rotation = Quaternion.Euler(0, 305, 0);

                    play.GetComponent<BodyRotation>().RotationSlider[7].gameObject.SetActive(true);
                    play.GetComponent<BodyRotation>().RotationSlider[8].gameObject.SetActive(true);
                    GameObject go = GameObject.FindGameObjectWithTag("Handle_5");
                    go.GetComponent<CapsuleCollider>().enabled = true;
                    go.gameObject.transform.parent = null;
                    go.AddComponent<Rigidbody>();
                    play.Jscript.distance = 1.2f;
                    this.TakeSnow = false;
                  
                }
                else if (PlayerPrefs.GetInt("ParkingPlace") == 8)
                {
                    Debug.Log("tttt888");
                    // Hides the snow object under the front-left wheel, both its mesh and its box
                    // collider, and marks snow as collected so the ParkPlace check can later call
                    // over.
                    WheelHitFL.collider.gameObject.GetComponent<MeshRenderer>().enabled = false;
                    WheelHitFL.collider.gameObject.GetComponent<BoxCollider>().enabled = false;
                    this.rollar = 1;
                    this.TakeSnow = false;

                    play.Jscript.angle = 0;


                }
                else if (PlayerPrefs.GetInt("ParkingPlace") == 1)
                {
                    Debug.Log("tt11");

                    // Level 1 records the pickup without hiding the ground object.
                    this.rollar = 1;
                    this.TakeSnow = false;
                    play.Jscript.angle = 0;


                }
                else if (PlayerPrefs.GetInt("ParkingPlace") == 5)
                {
                    Debug.Log("t5");
                    WheelHitFL.collider.gameObject.GetComponent<MeshRenderer>().enabled = false;
                    WheelHitFL.collider.gameObject.GetComponent<BoxCollider>().enabled = false;
                    this.rollar = 1;
                    this.TakeSnow = false;
                    play.Jscript.angle = 0;
                }
                else if (PlayerPrefs.GetInt("ParkingPlace") == 10)
                {
                    Debug.Log("ttt10");
                    WheelHitFL.collider.gameObject.GetComponent<MeshRenderer>().enabled = false;
                    WheelHitFL.collider.gameObject.GetComponent<BoxCollider>().enabled = false;
                    this.rollar = 1;
                    this.TakeSnow = false;
                    play.Jscript.angle = 0;
                }
                else if (PlayerPrefs.GetInt("ParkingPlace") == 12)
                {
                    Debug.Log("ttt12");
                    WheelHitFL.collider.gameObject.GetComponent<MeshRenderer>().enabled = false;
                    WheelHitFL.collider.gameObject.GetComponent<BoxCollider>().enabled = false;
                    this.rollar = 1;
                    this.TakeSnow = false;
                    play.Jscript.angle = 0;
                }
                else if (PlayerPrefs.GetInt("ParkingPlace") == 15)
                {
                    Debug.Log("ttt15");
                    WheelHitFL.collider.gameObject.GetComponent<MeshRenderer>().enabled = false;
                    WheelHitFL.collider.gameObject.GetComponent<BoxCollider>().enabled = false;
                    this.rollar = 1;
                    this.TakeSnow = false;
                    play.Jscript.angle = 0;
                }
            }
        }
        }
       

    }

    /// <summary>
    /// Every TakeSnow trigger shares one counter: the first entry plays the rollartext animation,
    /// and the second hides the object just entered and marks snow as collected. Example: entering
    /// trigger A and then trigger B hides B, not A.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "TakeSnow")
        {

            this.trigger2time = this.trigger2time + 1;
            if (this.trigger2time == 1)
            {
                Debug.Log("one time");
                this.rollertext.Play("rollartext");
            }
            if (this.trigger2time == 2)
            {
                Debug.Log("twotime");
                other.gameObject.GetComponent<MeshRenderer>().enabled = false;
                other.gameObject.GetComponent<BoxCollider>().enabled = false;
                this.rollar = 1;
                this.TakeSnow = false;
                this.trigger2time = 0;
            }
        }
    }

    /// <summary>
    /// Acts only while the GameOver preference is 123: it shows game over, applies the level-up
    /// value and disables the SteeringWheel on MainCamera.
    /// </summary>
    public void over()
    {
        if (PlayerPrefs.GetInt("GameOver") == 123)
        {
            Debug.Log("yesssss");
            GameObject go = GameObject.Find("MainCamera");
            GameOver game = go.GetComponent<GameOver>();
            game.gameover();

            go.GetComponent<PlayArea>().levelUpValueSet();
           go.GetComponent<SteeringWheel>().enabled = false;
        

            // Overwriting the stored value stops later calls, such as those on repeated stopped
            // frames, from running gameover again until the value is set back.
            PlayerPrefs.SetInt("GameOver", 123456);
            this.ParkPlace = false;
        }
    }
   
    /// <summary>
    /// Hitting a Water-tagged collider fails the level: PlayArea shows LevelFailed and plays its
    /// FAILED animation, an interstitial is requested from the object named Add, and PlayArea's
    /// coroutines are stopped.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {

        if (other.gameObject.tag == "Water")
        {
            GameObject go = GameObject.Find("MainCamera");
            PlayArea play = go.GetComponent<PlayArea>();
            play.LevelFailed.enabled = true;
            play.LevelFailed.GetComponentInChildren<Animation>().Play("FAILED");


            GameObject go1 = GameObject.Find("Add"); //for add
            GoogleMobileAdsDemoScript script = go1.GetComponent<GoogleMobileAdsDemoScript>();
           script.showIV();


            // StopAllCoroutines stops only the coroutines started on this PlayArea component.
            play.StopCoroutine("GoTimer");
            play.StopAllCoroutines();
            return;
        }



    }
}
