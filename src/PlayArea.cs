/*
 * Runs the level-select screen and each round of a vehicle game, keeping progress in PlayerPrefs:
 * unlockLevel, ParkingPlace, per-level StarScore and LowestTime, and the vehicle index
 * MySnowTruck. A level button, Retry, Next or Restart stores or restores ParkingPlace and calls
 * Levels. Levels places the vehicle, sets the timer and score for that level, turns on the control
 * and camera components, and leaves Time.timeScale at 0 behind the TaskAlert canvas.
 * TaskCancelClick then restores time and starts the GoTimer coroutine, which counts TimeS and
 * ScoreL down once a second and shows the failure screen when TimeS hits 0. Pausing and resuming
 * stop and restart that coroutine by name. Sound and ad calls go through components found on the
 * scene objects named forSound and Add.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;



    /// <summary>
    /// Every GetComponent call here targets this same GameObject, so it must also carry a Camera,
    /// CarCamera, SteeringWheel, EventTriggerSetUp, GameOver and BodyRotation. None of these
    /// lookups is null-checked, and neither are the forSound and Add objects found by
    /// GameObject.Find.
    /// </summary>
    public class PlayArea : MonoBehaviour
    {
        /// <summary>
        /// Set from the CarCamera on this object in Start and again in Levels. CamClick and Levels
        /// move the view by changing its height, distance and angle.
        /// </summary>
        public CarCamera Jscript;

        /// <summary>
        /// Indexed by the MySnowTruck pref. The level branches of Levels set it to values from 0 to
        /// 6, so seven entries are needed. CamClick indexes CameraFront the same way.
        /// </summary>
        public GameObject[] UserCar;

        public Transform LevelBlocks;
        /// <summary>
        /// Refilled by FindRoadBlocks with every active Transform under LevelBlocks, LevelBlocks
        /// itself included.
        /// </summary>
        public Transform[] LevelRoadBlocks;
        /// <summary>
        /// Holds the children named Level1, Level2 and so on, in that order, so index ParkingPlace
        /// - 1 gives the current level's road block.
        /// </summary>
        public List<Transform> LevelRB;

        public Transform LevelParkingPlace;
        /// <summary>
        /// Same scheme as the road blocks, filled by FindParkPlace under LevelParkingPlace. LevelPP
        /// keeps the Level-named children, and index ParkingPlace - 1 is the current level.
        /// </summary>
        public Transform[] LevelPark;
        public List<Transform> LevelPP;

        /// <summary>
        /// View state for CamClick. Levels resets it to 0, and each click moves it along the cycle
        /// 0, 2, 3, 1 and back to 0.
        /// </summary>
        int cc;
        public Camera[] CameraFront;

        /// <summary>
        /// locks, StarsC and LowestTime are indexed by level number minus one. Only the first
        /// unlockLevel entries are touched, so each array needs at least that many.
        /// </summary>
        public RawImage[] locks;
        public RawImage[] StarsC;
        public Text[] LowestTime;
        /// <summary>
        /// Indexed by the star count stored under StarScore plus the level number. An unset key
        /// reads 0 and picks starT[0].
        /// </summary>
        public Texture[] starT;

        public Canvas PlayAreaMenu;
        public Canvas SelectLevel;
        public Canvas LevelFailed;
        public Canvas LevelCompleted;
        public Canvas Pause;
        public Canvas RateUsALert;
        public Canvas TaskAlert;

        public Text MissionText;
        public Texture[] MissionNoT;
        public RawImage MissionNoImg;

        public RawImage LevelNorawimg;
        public Texture[] LevelNoText;

        public Texture[] LevelAnimT;
        public RawImage LevelAnimImg;
        public Animation LevelAnim;
        public Animation Panel1;
        public Animation Panel2;
        public Button Left;
        public Button Right;
        /// <summary>
        /// Is 0 or 1 and tells which of Panel1 and Panel2 the level-select screen shows. Start and
        /// SelectLevelClick reset it to 0 to match the panel offsets they set.
        /// </summary>
        int PLR;
        /// <summary>
        /// ParkingPlace as Levels last read it, kept so RetryClick can reload the same level.
        /// </summary>
        int playedLevel;

        // TIME
        public Text timer;

        int seconds;
        int minutes;

        /// <summary>
        /// Seconds left in the round. Levels sets it per level, GoTimer lowers it by one each
        /// second, and Update shows it as minutes and seconds.
        /// </summary>
        public int TimeS;
        /// <summary>
        /// Lowered in step with TimeS, so it keeps its starting lead. Level 1 starts at 60 and 120;
        /// after 30 seconds the values are 30 and 90.
        /// </summary>
        public int ScoreL;
        public RawImage AccB, BrakeB, SteeringB;
        public Canvas TimesUp;
        /// <summary>
        /// Loops until stopped, ticking once per second of scaled time. TaskCancelClick and
        /// ResumeClick start it by name and PauseClick stops it by name, which is why the string
        /// overloads are used. While Levels or PauseClick hold Time.timeScale at 0, the wait does
        /// not finish, so the count halts too.
        /// </summary>
        IEnumerator GoTimer()
        {
            while (true)
            {
                yield return new WaitForSeconds(1f);
            
                TimeS--;
                ScoreL--;
                // Exact match on 0. The check runs right after each decrement, so a count that
                // starts above zero meets it on the tick that reaches 0.
                if (TimeS == 0)
                {
                    // Shows TimesUp alone for one second, with the play HUD hidden, before
                    // switching to the failure screen.
                    TimesUp.enabled = true;
                    PlayAreaMenu.enabled = false;
                    yield return new WaitForSeconds(1f);
                    TimesUp.enabled = false;
               
                LevelFailed.enabled = true;
                     LevelFailed.GetComponentInChildren<Animation>().Play("FAILED");
                     // Looked up by name on each use, so the failure path depends on a forSound
                     // object carrying BGSound.
                     GameObject forSound = GameObject.Find("forSound");
                     BGSound sn = forSound.GetComponent<BGSound>();
                     sn.CarEngineStop();
                     yield return new WaitForSeconds(0.5f);
                    GameObject go = GameObject.Find("Add");
                    var add = go.GetComponent<GoogleMobileAdsDemoScript>();
                    
                    add.showIV();
                    // These stop this loop and every other coroutine on the object. The lines
                    // after them still run, because a coroutine halts only when it next yields.
                    StopCoroutine("GoTimer");
                    StopAllCoroutines();
                    // GameOver stays disabled until Levels enables it again for the next round.
                    GetComponent<GameOver>().enabled = false;
                    
                 // Levels writes a different value, 123, to the same key when a round starts.
                 PlayerPrefs.SetInt("GameOver",123456);
                }
            }

        }



        /// <summary>
        /// Failure path without the time-out banner. After 1.5 seconds it shows LevelFailed and
        /// stops the engine sound; 0.6 seconds later it calls showIV, then stops GoTimer and every
        /// other coroutine on this object. Unlike GoTimer, it leaves the GameOver component enabled
        /// and the GameOver pref unchanged.
        /// </summary>
        IEnumerator Crashed()
        {

            yield return new WaitForSeconds(1.5f);
            LevelFailed.enabled = true;
            LevelFailed.GetComponentInChildren<Animation>().Play("FAILED");
            GameObject forSound = GameObject.Find("forSound");
            BGSound sn = forSound.GetComponent<BGSound>();
            sn.CarEngineStop();
            yield return new WaitForSeconds(0.6f);
            GameObject go = GameObject.Find("Add");
            var add = go.GetComponent<GoogleMobileAdsDemoScript>();

            add.showIV();
            StopCoroutine("GoTimer");
            StopCoroutine("Crashed");
            StopAllCoroutines();
        }





        /// <summary>
        /// Opens on the level-select screen with every other canvas hidden and every front camera
        /// off. The driving components stay disabled until Levels turns them on.
        /// </summary>
        void Start()
        {

            // A missing key reads as 0. On the first run this unlocks levels 1 and 2 and writes a
            // nonzero value to the key, so the block does not run again.
            if (PlayerPrefs.GetInt("123456") == 0)
            {
                PlayerPrefs.SetInt("unlockLevel", 2);
                PlayerPrefs.SetInt("123456", 100);
            }
            PLR = 0;
            PlayAreaMenu.enabled = false;
            SelectLevel.enabled = true;
            LevelFailed.enabled = false;
            LevelCompleted.enabled = false;
            Pause.enabled = false;
            RateUsALert.enabled = false;
            TimesUp.enabled = false;
            TaskAlert.enabled = false;

            Jscript = GetComponent<CarCamera>();
            foreach (var item in CameraFront)
            {
                item.enabled = false;
            }

            // These three display refreshes read unlockLevel, so they must come after the
            // first-run block above.
            setLockTexture();
            setStars();
            setScoreTime();

            GetComponent<SteeringWheel>().enabled = false;
            GetComponent<EventTriggerSetUp>().enabled = false;
            Jscript.enabled = false;
        }

        /// <summary>
        /// Moves ParkingPlace one level forward and, when that passes the unlock count, raises
        /// unlockLevel by one; at 15 it changes nothing. Example: ParkingPlace 3 with unlockLevel 3
        /// becomes 4 and 4, while ParkingPlace 2 with unlockLevel 5 becomes 3 and unlockLevel stays
        /// 5.
        /// </summary>
        public void levelUpValueSet()
        {
            int i = PlayerPrefs.GetInt("ParkingPlace");
            if (i == 15)
            {
                return;
            }
            PlayerPrefs.SetInt("ParkingPlace", i + 1);

            int j = PlayerPrefs.GetInt("unlockLevel");
            if (i + 1 > j)
            {
                PlayerPrefs.SetInt("unlockLevel", j + 1);
            }

        }


        /// <summary>
        /// Plays or stops the background track according to the soundImage pref, where 1 means
        /// stopped. Play-area audio is stopped in both cases.
        /// </summary>
        void VolumeONOFF()
        {
            int i = PlayerPrefs.GetInt("soundImage");
            if (i != 1)
            {

                GameObject forSound = GameObject.Find("forSound");
                BGSound sn = forSound.GetComponent<BGSound>();
                sn.bgPlay();
                sn.playAreaStop();
            }
            else
            {
                GameObject forSound = GameObject.Find("forSound");
                BGSound sn = forSound.GetComponent<BGSound>();
                sn.bgStop();
                sn.playAreaStop();
            }
        }

        /// <summary>
        /// Plays the click effect unless the sound1 pref is 1, so an unset key (0) plays it. Most
        /// button handlers here call it.
        /// </summary>
        void ClickSound()
        {
            int i = PlayerPrefs.GetInt("sound1");

            if (i != 1)
            {
                GameObject forSound = GameObject.Find("forSound");
                BGSound sn = forSound.GetComponent<BGSound>();
                sn.BTEffect();
            }

        }

        /// <summary>
        /// Hides the lock icon of each unlocked level, with index j standing for level j + 1. With
        /// unlockLevel 4, locks[0] to locks[3] are hidden. It only hides icons and never turns a
        /// lock back on.
        /// </summary>
        void setLockTexture()
        {
            int i = PlayerPrefs.GetInt("unlockLevel");
            for (int j = 0; j < i; j++)
            {
                locks[j].enabled = false;
            }

        }

        /// <summary>
        /// Shows the stars of each unlocked level: StarScore1 picks the texture for StarsC[0],
        /// StarScore2 for StarsC[1], and so on. Every stored score must therefore be a valid starT
        /// index.
        /// </summary>
        void setStars()
        {
            int i = PlayerPrefs.GetInt("unlockLevel");
            for (int j = 0; j < i; j++)
            {
                int k = PlayerPrefs.GetInt("StarScore" + (j + 1));
                StarsC[j].texture = starT[k];
            }

        }

        /// <summary>
        /// Clears every best-time label, then fills the unlocked ones from the LowestTime keys,
        /// stored in seconds, as mm:ss. A value of 125 shows as 02:05, and an unset key as 00:00.
        /// </summary>
        void setScoreTime()
        {

            foreach (var item in LowestTime)
            {
                item.text = string.Empty;
            }

            int i = PlayerPrefs.GetInt("unlockLevel");
            for (int j = 0; j < i; j++)
            {
                int k = PlayerPrefs.GetInt("LowestTime" + (j + 1)) / 60;
                int l = PlayerPrefs.GetInt("LowestTime" + (j + 1)) % 60;

                LowestTime[j].text = k.ToString("00") + ":" + l.ToString("00");
            }
        }

        /// <summary>
        /// Redraws the countdown every frame from TimeS; 135 shows as "02 : 15".
        /// </summary>
        void Update()
        {
            minutes = TimeS / 60;
            seconds = TimeS % 60;
            timer.text = minutes.ToString("00") + " : " + seconds.ToString("00");
        }


        /// <summary>
        /// Each click moves to the next of four views. From state 0 it switches to the vehicle's
        /// front camera (CameraFront at the MySnowTruck index) and turns this object's Camera off.
        /// The other three states keep this Camera on and only change the CarCamera height,
        /// distance and angle.
        /// </summary>
        public void CamClick()
        {
            ClickSound();
            // Levels sets state 0, so the first click of a round always goes to the front camera.
            if (cc == 0)
            {
                foreach (var item in CameraFront)
                {
                    item.enabled = false;
                }
             
                CameraFront[PlayerPrefs.GetInt("MySnowTruck")].enabled = true;
                cc = 2;
                GetComponent<Camera>().enabled = false;

            }
            else if (cc == 1)
            {
                foreach (var item in CameraFront)
                {
                    item.enabled = false;
                }
                Jscript.height = 0.5f;
                Jscript.distance = 1f;
                Jscript.angle = 0;
                cc = 0;
                GetComponent<Camera>().enabled = true;
            }

            else if (cc == 2)
            {
                foreach (var item in CameraFront)
                {
                    item.enabled = false;
                }
                Jscript.height = 0.5f;
                Jscript.distance = 1f;
                // The only state with a 90-degree angle. The next click moves on to the wider
                // setting in state 3.
                Jscript.angle = 90;
                cc = 3;
                GetComponent<Camera>().enabled = true;
            }

            else if (cc == 3)
            {
                foreach (var item in CameraFront)
                {
                    item.enabled = false;
                }
              
              

                // The farthest setting in the cycle, height 0.8 and distance 2. State 1 then
                // returns to height 0.5 and distance 1.
                Jscript.height = 0.8f;
                Jscript.distance = 2f;
                Jscript.angle = 0;
                cc = 1;
                GetComponent<Camera>().enabled = true;
            }
        }

        /// <summary>
        /// Freezes scaled time and stops the GoTimer coroutine and the engine sound; ResumeClick
        /// undoes all three.
        /// </summary>
        public void PauseClick()
        {

            // Time at 0 already holds GoTimer's wait. The coroutine is stopped as well, so
            // ResumeClick can start a single new one.
            Time.timeScale = 0;
            ClickSound();
            StopCoroutine("GoTimer");
            Pause.enabled = true;
            GameObject forSound = GameObject.Find("forSound");
            BGSound sn = forSound.GetComponent<BGSound>();
            sn.CarEngineStop();
        }

        /// <summary>
        /// Starts a new GoTimer. TimeS is a field, so the count continues from where PauseClick
        /// stopped it. The engine sound comes back only when soundImage is not 1.
        /// </summary>
        public void ResumeClick()
        {
            Time.timeScale = 1;
            ClickSound();
            StartCoroutine("GoTimer");
            Pause.enabled = false;
            int i = PlayerPrefs.GetInt("soundImage");
            if (i != 1)
            {
                GameObject forSound = GameObject.Find("forSound");
                BGSound sn = forSound.GetComponent<BGSound>();
                sn.CarEnginePlay();
            }


        }

        /// <summary>
        /// Loading the Splash scene drops this object's state; progress survives only through the
        /// PlayerPrefs keys written here.
        /// </summary>
        public void HomeClick()
        {
            ClickSound();

            Application.LoadLevel("Splash");

        }

        /// <summary>
        /// Forwards to RateUsLink on the component of the object named Add.
        /// </summary>
        public void rateusclick()
        {
            ClickSound();
            GameObject go = GameObject.Find("Add");
            var add = go.GetComponent<GoogleMobileAdsDemoScript>();
            add.RateUsLink();
        }

        /// <summary>
        /// Returns from a round to level select. It silences the engine, puts the panels back,
        /// refreshes the locks, stars and best times the round may have changed, and restores
        /// normal time, which Levels or PauseClick may have left at 0.
        /// </summary>
        public void SelectLevelClick()
        {
            GameObject forSound = GameObject.Find("forSound");
            BGSound sn = forSound.GetComponent<BGSound>();
            sn.CarEngineStop();
            sn.StopCarEngineSound();
            ClickSound();
            // Puts Panel1 at zero offset and Panel2 1140 units to the right, the layout that PLR 0
            // stands for.
            Panel1.GetComponent<RectTransform>().offsetMin = new Vector2(0, 0);
            Panel1.GetComponent<RectTransform>().offsetMax = new Vector2(0, 0);

            Panel2.GetComponent<RectTransform>().offsetMin = new Vector2(1140, 0);
            Panel2.GetComponent<RectTransform>().offsetMax = new Vector2(1140, 0);
            SelectLevel.enabled = true;
            PlayAreaMenu.enabled = false;
            LevelFailed.enabled = false;
            LevelCompleted.enabled = false;
            Pause.enabled = false;
            setLockTexture();
            setStars();
            setScoreTime();
            // Matches the offsets set above, so the next arrow click plays the Left animations.
            PLR = 0;
            Time.timeScale = 1;
        }

        /// <summary>
        /// Reloads the round just played from the failure or completion screen.
        /// </summary>
        public void RetryClick()
        {
            GameObject forSound = GameObject.Find("forSound");
            BGSound sn = forSound.GetComponent<BGSound>();
            sn.CarEngineStop();
            ClickSound();
            LevelFailed.enabled = false;
            LevelCompleted.enabled = false;
            PlayAreaMenu.enabled = true;
            Pause.enabled = false;
            SelectLevel.enabled = false;
            
            // Puts back the level that the round played, as ParkingPlace may have moved on after it.
            PlayerPrefs.SetInt("ParkingPlace", playedLevel);
 
            Levels();

        }

        /// <summary>
        /// Restarts from the pause menu with whatever ParkingPlace holds. As on any start, Levels
        /// leaves time at 0 behind the TaskAlert.
        /// </summary>
        public void RestartClick()
        {
            GameObject forSound = GameObject.Find("forSound");
            BGSound sn = forSound.GetComponent<BGSound>();
            sn.CarEngineStop();
            ClickSound();
            Pause.enabled = false;
            LevelFailed.enabled = false;
          
            Levels();
        }

        /// <summary>
        /// Levels reads ParkingPlace as it stands, so this loads the following level only if
        /// ParkingPlace was advanced first, as levelUpValueSet does. At level 15 the value stays 15
        /// and the same level reloads.
        /// </summary>
        public void NextLevelClick()
        {
            GameObject forSound = GameObject.Find("forSound");
            BGSound sn = forSound.GetComponent<BGSound>();
            sn.CarEngineStop();
            ClickSound();
            LevelFailed.enabled = false;
            LevelCompleted.enabled = false;
            PlayAreaMenu.enabled = true;
            Pause.enabled = false;
            SelectLevel.enabled = false;
            Levels();
        }

        public void moregameclick()
        {
            ClickSound();
            GameObject go = GameObject.Find("Add");
            var add = go.GetComponent<GoogleMobileAdsDemoScript>();
            add.MoreGamesLink();
        }

        /// <summary>
        /// Calls ReverseCar on the CarDriver of the vehicle chosen by MySnowTruck, which is the
        /// vehicle Levels placed for this round.
        /// </summary>
        public void ReverseClick()
        {
            ClickSound();
          
            UserCar[PlayerPrefs.GetInt("MySnowTruck")].GetComponent<CarDriver>().ReverseCar();
        }

        /// <summary>
        /// Closes the mission alert that Levels leaves up and starts play: the level animation, the
        /// GoTimer countdown and Time.timeScale 1, which Levels had set to 0.
        /// </summary>
        public void TaskCancelClick()
        {
            ClickSound();
            TaskAlert.enabled = false;
            LevelAnim.Play();
            StartCoroutine("GoTimer");
            // Vehicle 5, used by levels 6 and 13, gets StartCarEngineSound then CarEngineStop.
            // Every other vehicle gets the opposite pair, CarEnginePlay then StopCarEngineSound.
            // When soundImage is 1, neither pair runs.
            if (PlayerPrefs.GetInt("MySnowTruck") == 5)
            {
                int i = PlayerPrefs.GetInt("soundImage");
                if (i != 1)
                {
                    GameObject forSound = GameObject.Find("forSound");
                    BGSound sn = forSound.GetComponent<BGSound>();
                    sn.StartCarEngineSound();
                    sn.CarEngineStop();
                }
            }
            else
            {
                int i = PlayerPrefs.GetInt("soundImage");
                if (i != 1)
                {
                    GameObject forSound = GameObject.Find("forSound");
                    BGSound sn = forSound.GetComponent<BGSound>();
                    sn.CarEnginePlay();
                    sn.StopCarEngineSound();
                }
            }
                Time.timeScale = 1;
        }

        /// <summary>
        /// Same effect as HomeClick: it reloads the Splash scene.
        /// </summary>
        public void BackSelectLevelClick()
        {
            ClickSound();
            Application.LoadLevel("Splash");
        }

        /// <summary>
        /// RateClick and RateCancelClick only show and hide the RateUsALert canvas.
        /// </summary>
        public void RateClick()
        {
            ClickSound();
            RateUsALert.enabled = true;
        }

        public void RateCancelClick()
        {
            ClickSound();
            RateUsALert.enabled = false;
        }

        /// <summary>
        /// Builds a round for the level stored in ParkingPlace, in a fixed order. It resets the HUD
        /// and camera, shows only this level's road block and park place, and sets the per-level
        /// timers, vehicle and props. Then it copies the vehicle's top speed to the sound, starts
        /// the control components, resets the driver and handles, and freezes time until
        /// TaskCancelClick. ParkingPlace must run from 1 to the number of Level-named blocks,
        /// because LevelRB, LevelPP and the mission art are all indexed by it minus one.
        /// </summary>
        public void Levels()
        {
            AccB.enabled = true;
            BrakeB.enabled = true;
            SteeringB.enabled = true;
            TimesUp.enabled = false;
            // Puts the chase camera back to its starting view and cc back to 0, undoing any
            // CamClick state left from the last round.
            GetComponent<Camera>().enabled = true;
            Jscript = GetComponent<CarCamera>();
            Jscript.height = 0.4f;
            Jscript.distance = 1f;
            Jscript.angle = 0;
            cc = 0;
            foreach (var item in CameraFront)
            {
                item.enabled = false;
            }
            // Reactivates the blocks found earlier first, because FindRoadBlocks lists only active
            // children and would otherwise skip blocks an earlier call hid.
            foreach (Transform item in LevelRB)
            {
                item.gameObject.SetActive(true);
            }

            // These two calls leave only the current level's road block and park place active.
            FindRoadBlocks();
            FindParkPlace();
            LevelFailed.enabled = false;
            LevelCompleted.enabled = false;
            SelectLevel.enabled = false;
            PlayAreaMenu.enabled = true;
            Pause.enabled = false;
            RateUsALert.enabled = false;
            TimesUp.enabled = false;
            // TaskAlert stays up until TaskCancelClick closes it.
            TaskAlert.enabled = true;


            // Mission art arrays are indexed by ParkingPlace - 1, so entry 0 belongs to level 1.
            LevelAnimImg.texture = LevelAnimT[PlayerPrefs.GetInt("ParkingPlace")-1];
            LevelNorawimg.texture = LevelNoText[PlayerPrefs.GetInt("ParkingPlace") - 1];
            MissionNoImg.texture = MissionNoT[PlayerPrefs.GetInt("ParkingPlace") - 1];

            playedLevel = PlayerPrefs.GetInt("ParkingPlace");
            // Only one of the following branches matches, as none of them changes ParkingPlace.
            // Each sets TimeS, ScoreL, GameOver's starscore, the vehicle index MySnowTruck and
            // that vehicle's start pose, hides the rotation sliders, and writes the mission text.
            if (PlayerPrefs.GetInt("ParkingPlace") == 1)
            {
                // Sets holee back to texture abcoriganal with the Standard shader; levels 1, 2, 4,
                // 7, 9, 11 and 14 do this.
                holee.mainTexture = abcoriganal;
                holee.shader = Shader.Find("Standard");


                // Reshows h1 and turns its collider back on, re-enables the collider of r1, and
                // shows the object tagged Snow. GameObject.Find and FindGameObjectWithTag return
                // only active objects, so all three must be active here.
                GameObject hole = GameObject.Find("h1");
                hole.gameObject.GetComponent<MeshRenderer>().enabled = true;
                hole.gameObject.GetComponent<BoxCollider>().enabled = true;

                GameObject snowpiece = GameObject.Find("r1");
                snowpiece.gameObject.GetComponent<BoxCollider>().enabled = true;

                GameObject snow = GameObject.FindGameObjectWithTag("Snow");
                snow.GetComponent<MeshRenderer>().enabled = true;

                TimeS = 60;
                ScoreL = 120;
                GetComponent<GameOver>().starscore = 70;
                // Vehicle 0 for level 1. The UserCar index for the pose lines below is read back
                // from this pref.
                PlayerPrefs.SetInt("MySnowTruck", 0);

                foreach (Slider slider in GetComponent<BodyRotation>().RotationSlider)
                {
                    slider.gameObject.SetActive(false);
                }

                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.position = new Vector3(20.138f, -3.21f, 54.565f);
                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.rotation = Quaternion.Euler(0, 150, 0);

                // Gets every active Transform of this level's road block, root included. Children
                // named SnowRoad get their renderer back, and in level 1 only, children named rock
                // get pospop.Reset.
                Transform[] pieces = LevelRB[PlayerPrefs.GetInt("ParkingPlace") - 1].GetComponentsInChildren<Transform>();

                foreach (Transform item in pieces)
                {
                    if (item.gameObject.name == "SnowRoad")
                    {
                        item.gameObject.GetComponent<MeshRenderer>().enabled = true;

                    }

                    if (item.gameObject.name == "rock")
                    {
                        item.gameObject.GetComponent<pospop>().Reset();

                    }
                }

                MissionText.text = "Drive the Truck & Fill the Crack Road with Clay!";

            }

            if (PlayerPrefs.GetInt("ParkingPlace") == 2)
            {

                holee.mainTexture = abcoriganal;
                holee.shader = Shader.Find("Standard");



                // Level 2's hole object is named hole(1), with no space, unlike the other hole
                // names; Find needs the exact name.
                GameObject hole = GameObject.Find("hole(1)");
                hole.gameObject.GetComponent<MeshRenderer>().enabled = true;
                hole.gameObject.GetComponent<BoxCollider>().enabled = true;

                TimeS = 65;
                ScoreL = 130;
                GetComponent<GameOver>().starscore = 80;
                PlayerPrefs.SetInt("MySnowTruck", 2);

                foreach (Slider slider in GetComponent<BodyRotation>().RotationSlider)
                {
                    slider.gameObject.SetActive(false);
                }

                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.position = new Vector3(1.916f, -3.766f, 57.93f);
                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.rotation = Quaternion.Euler(0, 210, 0);

                MissionText.text = "Drive the Loader loaded with Clay & Fill The Broken Road!";

            }

            // Levels 3, 5, 8, 10, 12 and 15 all use vehicle 6, with timers from 135 to 285
            // seconds, and each reshows a hole named after its level number.
            if (PlayerPrefs.GetInt("ParkingPlace") == 3)
            {
             
                GameObject hole = GameObject.Find("hole (3)");
                hole.gameObject.GetComponent<MeshRenderer>().enabled = true;
                hole.gameObject.GetComponent<BoxCollider>().enabled = true;

                TimeS = 160;
                ScoreL = 320;
                GetComponent<GameOver>().starscore = 175;
                PlayerPrefs.SetInt("MySnowTruck", 6);

                foreach (Slider slider in GetComponent<BodyRotation>().RotationSlider)
                {
                    slider.gameObject.SetActive(false);
                }

                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.position = new Vector3(1.916f, -3.766f, 57.93f);
                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.rotation = Quaternion.Euler(0, 210, 0);

                Transform[] pieces = LevelRB[PlayerPrefs.GetInt("ParkingPlace") - 1].GetComponentsInChildren<Transform>();

                foreach (Transform item in pieces)
                {
                    if (item.gameObject.name == "SnowRoad")
                    {
                        item.gameObject.GetComponent<MeshRenderer>().enabled = true;

                    }

                }

                MissionText.text = "Drive the Roller And Run On The Clay And Make the Road!";


            }

            // Level 4 has no hole object; the Handle_3 block after the branches hides and resets
            // that handle.
            if (PlayerPrefs.GetInt("ParkingPlace") == 4)
            {
                holee.mainTexture = abcoriganal;
                holee.shader = Shader.Find("Standard");

                TimeS = 140;
                ScoreL = 280;
                GetComponent<GameOver>().starscore = 160;
                PlayerPrefs.SetInt("MySnowTruck", 2);

                foreach (Slider slider in GetComponent<BodyRotation>().RotationSlider)
                {
                    slider.gameObject.SetActive(false);
                }

                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.position = new Vector3(-1.44f, -3.725f, 52.11f);
                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.rotation = Quaternion.Euler(0, 160, 0);

                Transform[] pieces = LevelRB[PlayerPrefs.GetInt("ParkingPlace") - 1].GetComponentsInChildren<Transform>();

                foreach (Transform item in pieces)
                {
                    if (item.gameObject.name == "SnowRoad")
                    {
                        item.gameObject.GetComponent<MeshRenderer>().enabled = true;

                    }

                }

                MissionText.text = "Drive the Loader & Load the Clay and Fill The Broken Road!";


            }

            if (PlayerPrefs.GetInt("ParkingPlace") == 5)
            {
                GameObject hole = GameObject.Find("hole (5)");
                hole.gameObject.GetComponent<MeshRenderer>().enabled = true;
                hole.gameObject.GetComponent<BoxCollider>().enabled = true;

                TimeS = 260;
                ScoreL = 520;
                GetComponent<GameOver>().starscore = 285;
                PlayerPrefs.SetInt("MySnowTruck", 6);

                foreach (Slider slider in GetComponent<BodyRotation>().RotationSlider)
                {
                    slider.gameObject.SetActive(false);
                }

                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.position = new Vector3(34.2f, -2.42f, 11.6f);
                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.rotation = Quaternion.Euler(0, 130, 0);

                Transform[] pieces = LevelRB[PlayerPrefs.GetInt("ParkingPlace") - 1].GetComponentsInChildren<Transform>();

                foreach (Transform item in pieces)
                {
                    if (item.gameObject.name == "SnowRoad")
                    {
                        item.gameObject.GetComponent<MeshRenderer>().enabled = true;

                    }

                }

                MissionText.text = "Drive the Roller And Run On The Clay And Make the Road!";


            }

            // Level 6 sets only its timers, vehicle 5, the sliders and the pose. The road block
            // and props keep the state the shared steps give them.
            if (PlayerPrefs.GetInt("ParkingPlace") == 6)
            {

                TimeS = 65;
                ScoreL = 130;
                GetComponent<GameOver>().starscore = 85;
                PlayerPrefs.SetInt("MySnowTruck", 5);

                foreach (Slider slider in GetComponent<BodyRotation>().RotationSlider)
                {
                    slider.gameObject.SetActive(false);
                }

                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.position = new Vector3(16.185f, -2.56f, -8.833f);
                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.rotation = Quaternion.Euler(0, 210, 0);

                MissionText.text = "Drive the Car & Reach to the Destination Place !";

            }

            // Vehicle 4 for level 7; the Handle_5 block after the branches shows that handle with
            // its collider off.
            if (PlayerPrefs.GetInt("ParkingPlace") == 7)
            {
                holee.mainTexture = abcoriganal;
                holee.shader = Shader.Find("Standard");

                TimeS = 135;
                ScoreL = 270;
                GetComponent<GameOver>().starscore = 150;
                PlayerPrefs.SetInt("MySnowTruck", 4);

                foreach (Slider slider in GetComponent<BodyRotation>().RotationSlider)
                {
                    slider.gameObject.SetActive(false);
                }

                Transform[] pieces = LevelRB[PlayerPrefs.GetInt("ParkingPlace") - 1].GetComponentsInChildren<Transform>();

                foreach (Transform item in pieces)
                {
                    if (item.gameObject.name == "SnowRoad")
                    {
                        item.gameObject.GetComponent<MeshRenderer>().enabled = true;

                    }

                }

                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.position = new Vector3(17.438f, -3.241f, 55.345f);
                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.rotation = Quaternion.Euler(0, 270, 0);

                MissionText.text = "Drive the Truck and Fill The Broken Road with Clay!";


            }

            if (PlayerPrefs.GetInt("ParkingPlace") == 8)
            {
                GameObject hole = GameObject.Find("hole (8)");
                hole.gameObject.GetComponent<MeshRenderer>().enabled = true;
                hole.gameObject.GetComponent<BoxCollider>().enabled = true;

                TimeS = 135;
                ScoreL = 270;
                GetComponent<GameOver>().starscore = 150;
                PlayerPrefs.SetInt("MySnowTruck", 6);

                foreach (Slider slider in GetComponent<BodyRotation>().RotationSlider)
                {
                    slider.gameObject.SetActive(false);
                }


                Transform[] pieces = LevelRB[PlayerPrefs.GetInt("ParkingPlace") - 1].GetComponentsInChildren<Transform>();

                foreach (Transform item in pieces)
                {
                    if (item.gameObject.name == "SnowRoad")
                    {
                        item.gameObject.GetComponent<MeshRenderer>().enabled = true;

                    }

                }
                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.position = new Vector3(-2.912f, -3.34f, 24.103f);
                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.rotation = Quaternion.Euler(0, 140, 0);
                MissionText.text = "Drive the Roller And Run On The Clay And Make the Road!";


            }

            // Vehicle 3 for level 9. The extra setup of vehicle 4 for this level comes after the
            // shared steps below.
            if (PlayerPrefs.GetInt("ParkingPlace") == 9)
            {
                holee.mainTexture = abcoriganal;
                holee.shader = Shader.Find("Standard");
                TimeS = 115;
                ScoreL = 230;
                GetComponent<GameOver>().starscore = 130;
                PlayerPrefs.SetInt("MySnowTruck", 3);

                foreach (Slider slider in GetComponent<BodyRotation>().RotationSlider)
                {
                    slider.gameObject.SetActive(false);
                }

                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.position = new Vector3(-3.82f, -2.947f, 15.18f);
                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.rotation = Quaternion.Euler(0, 47, 0);
                MissionText.text = "Drive the Loaded Excavator and Fill The Crack Road By Clay!";


            }

            if (PlayerPrefs.GetInt("ParkingPlace") == 10)
            {

                GameObject hole = GameObject.Find("hole (10)");
                hole.gameObject.GetComponent<MeshRenderer>().enabled = true;
                hole.gameObject.GetComponent<BoxCollider>().enabled = true;

                TimeS = 240;
                ScoreL = 500;
                GetComponent<GameOver>().starscore = 265;
                PlayerPrefs.SetInt("MySnowTruck", 6);

                foreach (Slider slider in GetComponent<BodyRotation>().RotationSlider)
                {
                    slider.gameObject.SetActive(false);
                }

                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.position = new Vector3(2.02f, -2.887f, 14.956f);
                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.rotation = Quaternion.Euler(0, 120, 0);
                MissionText.text = "Drive The Roller And Make The Road!";


            }

            if (PlayerPrefs.GetInt("ParkingPlace") == 11)
            {
                holee.mainTexture = abcoriganal;
                holee.shader = Shader.Find("Standard");
                GameObject hole = GameObject.Find("hole (11)");
                hole.gameObject.GetComponent<MeshRenderer>().enabled = true;
                hole.gameObject.GetComponent<BoxCollider>().enabled = true;

                // Writes 1 to Level11 each time level 11 loads; level 15 does the same with
                // Level15.
                PlayerPrefs.SetInt("Level11", 1);
                TimeS = 100;
                ScoreL = 200;
                GetComponent<GameOver>().starscore = 130;
                PlayerPrefs.SetInt("MySnowTruck", 1);

                foreach (Slider slider in GetComponent<BodyRotation>().RotationSlider)
                {
                    slider.gameObject.SetActive(false);
                }

                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.position = new Vector3(-9.641f, -2.882f, -2.43f);
                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.rotation = Quaternion.Euler(0, 50, 0);


                Transform[] pieces = LevelRB[PlayerPrefs.GetInt("ParkingPlace") - 1].GetComponentsInChildren<Transform>();

                foreach (Transform item in pieces)
                {
                    if (item.gameObject.name == "SnowRoad")
                    {
                        item.gameObject.GetComponent<MeshRenderer>().enabled = true;

                    }

                }
                MissionText.text = "Drive the Excavator & Take the Clay into the Excavtor and Drop it On Crack Road!";

            }

            if (PlayerPrefs.GetInt("ParkingPlace") == 12)
            {
                GameObject hole = GameObject.Find("hole (12)");
                hole.gameObject.GetComponent<MeshRenderer>().enabled = true;
                hole.gameObject.GetComponent<BoxCollider>().enabled = true;

                TimeS = 280;
                ScoreL = 560;
                GetComponent<GameOver>().starscore = 320;
                PlayerPrefs.SetInt("MySnowTruck", 6);

                foreach (Slider slider in GetComponent<BodyRotation>().RotationSlider)
                {
                    slider.gameObject.SetActive(false);
                }

                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.position = new Vector3(-3.19f, -3.76f, 28.79f);
                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.rotation = Quaternion.Euler(0, 60, 0);
                MissionText.text = "Drive The Roller And Make The Road!";


            }

            // Level 13 repeats level 6's setup with vehicle 5 at another pose and a 155-second
            // timer.
            if (PlayerPrefs.GetInt("ParkingPlace") == 13)
            {
                TimeS = 155;
                ScoreL = 310;
                GetComponent<GameOver>().starscore = 175;
                PlayerPrefs.SetInt("MySnowTruck", 5);

                foreach (Slider slider in GetComponent<BodyRotation>().RotationSlider)
                {
                    slider.gameObject.SetActive(false);
                }

                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.position = new Vector3(16.43f, -2.523f, -4.84f);
                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.rotation = Quaternion.Euler(0, 340, 0);
                MissionText.text = "Drive the Car & Reach to the Target Place !";


            }

            // Vehicle 3 again, as in level 9; Handle_4 is hidden and reset after the branches.
            if (PlayerPrefs.GetInt("ParkingPlace") == 14)
            {
                holee.mainTexture = abcoriganal;
                holee.shader = Shader.Find("Standard");

                TimeS = 150;
                ScoreL = 300;
                GetComponent<GameOver>().starscore = 175;
                PlayerPrefs.SetInt("MySnowTruck", 3);

                foreach (Slider slider in GetComponent<BodyRotation>().RotationSlider)
                {
                    slider.gameObject.SetActive(false);
                }

                Transform[] pieces = LevelRB[PlayerPrefs.GetInt("ParkingPlace") - 1].GetComponentsInChildren<Transform>();

                foreach (Transform item in pieces)
                {
                    if (item.gameObject.name == "SnowRoad")
                    {
                        item.gameObject.GetComponent<MeshRenderer>().enabled = true;

                    }

                }

                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.position = new Vector3(0.917f, -3.032f, 6.742f);
                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.rotation = Quaternion.Euler(0, -130, 0);
                MissionText.text = "Drive the Loader Take The Clay From The Road And Fill The Crack!";
            }

            if (PlayerPrefs.GetInt("ParkingPlace") == 15)
            {
                GameObject hole = GameObject.Find("hole (15)");
                hole.gameObject.GetComponent<MeshRenderer>().enabled = true;
                hole.gameObject.GetComponent<BoxCollider>().enabled = true;

                PlayerPrefs.SetInt("Level15", 1);
                TimeS = 285;
                ScoreL = 530;
                GetComponent<GameOver>().starscore = 330;
                PlayerPrefs.SetInt("MySnowTruck", 6);

                foreach (Slider slider in GetComponent<BodyRotation>().RotationSlider)
                {
                    slider.gameObject.SetActive(false);
                }

                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.position = new Vector3(-4.238f, -3.613f, 28.334f);
                UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].transform.rotation = Quaternion.Euler(0, 60, 0);
                MissionText.text = "Drive The Roller And Make The Road";

            }


            // Copies the chosen vehicle's topSpeed into the sound component's MAXSPEED. It must
            // come after the branches, which set MySnowTruck.
            GameObject forSound = GameObject.Find("forSound");
            BGSound sn = forSound.GetComponent<BGSound>();
            sn.MAXSPEED = UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].GetComponent<CarDriver>().topSpeed;
        




            // Start disabled these components, so they run only once a level is set up. Each gets
            // its StartMethod call after the vehicle index and timers for the round are stored.
            GetComponent<GameOver>().StartM();
            GetComponent<SteeringWheel>().enabled = true;
            GetComponent<EventTriggerSetUp>().enabled = true;
            GetComponent<GameOver>().enabled = true;
            Jscript.enabled = true;
            Jscript.StartMethod();
            GetComponent<SteeringWheel>().StartMethod();
            GetComponent<EventTriggerSetUp>().StartMethod();

            // Releases both pedal inputs, sets rev to 3 and calls ReverseCar, so each round's
            // driver starts from the same state whatever the last round left.
            UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].GetComponent<CarDriver>().touchUpForword();
            UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].GetComponent<CarDriver>().touchUpBack();
            UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].GetComponent<CarDriver>().rev = 3;
            UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].GetComponent<CarDriver>().ReverseCar();

            // ParkPlace and TakeSnow are set true on every load, whichever vehicle is in use.
            UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].GetComponent<CarDriver>().ParkPlace = true;
            UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].GetComponent<CarDriver>().TakeSnow = true;
            // Level 9 leaves vehicle 4's driver off; the truck of this round drives again.
            UserCar[(PlayerPrefs.GetInt("MySnowTruck"))].GetComponent<CarDriver>().enabled = true;

            // Per-level props after the shared setup. Each block shows or hides a tagged handle
            // and calls its SnowPos.Reset; FindGameObjectWithTag finds only active objects.
            if (PlayerPrefs.GetInt("ParkingPlace") == 2)
            {
                GameObject handle3 = GameObject.FindGameObjectWithTag("Handle_3");
                handle3.GetComponent<MeshRenderer>().enabled = true;

                handle3.GetComponent<SnowPos>().Reset();
            }
            if (PlayerPrefs.GetInt("ParkingPlace") == 14)
            {
                GameObject handle4 = GameObject.FindGameObjectWithTag("Handle_4");
                handle4.GetComponent<MeshRenderer>().enabled = false;

                handle4.GetComponent<SnowPos>().Reset();
            }
            if (PlayerPrefs.GetInt("ParkingPlace") == 4)
            {
                GameObject handle3 = GameObject.FindGameObjectWithTag("Handle_3");
                handle3.GetComponent<MeshRenderer>().enabled = false;

                handle3.GetComponent<SnowPos>().Reset();
            }

            if (PlayerPrefs.GetInt("ParkingPlace") == 7)
            {
                GameObject handle5 = GameObject.FindGameObjectWithTag("Handle_5");
                handle5.GetComponent<MeshRenderer>().enabled = true;
                handle5.GetComponent<CapsuleCollider>().enabled = false;

                handle5.GetComponent<SnowPos>().Reset();
            }

            if (PlayerPrefs.GetInt("ParkingPlace") == 9)
            {
                GameObject handle4 = GameObject.FindGameObjectWithTag("Handle_4");
                handle4.GetComponent<MeshRenderer>().enabled = true;

                handle4.GetComponent<SnowPos>().Reset();

                // Activates vehicle 4 alongside level 9's own vehicle 3 and places it at a fixed
                // pose.
                UserCar[4].SetActive(true);
                GameObject handle5 = GameObject.FindGameObjectWithTag("Handle_5");
                handle5.GetComponent<MeshRenderer>().enabled = false;
                handle5.GetComponent<CapsuleCollider>().enabled = false;

                handle5.GetComponent<SnowPos>().Reset();


                UserCar[4].transform.position = new Vector3(-20.943f, -2.594f, -3.407f);
                UserCar[4].transform.rotation = Quaternion.Euler(355, 215, 0);
                UserCar[4].GetComponent<CarDriver>().enabled = false;

                // A missing Component converts to false, so SnowContainer is added only once,
                // however often level 9 is loaded.
                if (!UserCar[4].GetComponent<SnowContainer>())
                {
                    UserCar[4].AddComponent<SnowContainer>();
                }


            }

            if (PlayerPrefs.GetInt("ParkingPlace") == 11)
            {

                GameObject handle1 = GameObject.FindGameObjectWithTag("Handle_1");
                handle1.GetComponent<MeshRenderer>().enabled = false;
                handle1.GetComponent<CapsuleCollider>().enabled = false;

                handle1.GetComponent<SnowPos>().Reset();
            }

            // Last steps: reset the truck body, write the round-start value to the GameOver key,
            // and hold Time.timeScale at 0 until TaskCancelClick.
            GetComponent<BodyRotation>().resetTruckBody();
            PlayerPrefs.SetInt("GameOver", 123);
            Time.timeScale = 0;

        }

        /// <summary>
        /// Walks LevelBlocks depth first and collects the children named Level1, Level2 and so on,
        /// in that order. A name is taken only when it carries the next number, so a Level3 met
        /// before Level2 is skipped. It then hides all of them and shows the one at ParkingPlace -
        /// 1; for ParkingPlace 4, that is the Level4 block.
        /// </summary>
        void FindRoadBlocks()
        {

            LevelRoadBlocks = LevelBlocks.GetComponentsInChildren<Transform>();
            int j = 1;
            foreach (Transform item in LevelRoadBlocks)
            {
                if (item.name == "Level" + j)
                {
                    LevelRB.Add(item);
                    j++;
                }
            }
            foreach (Transform item in LevelRB)
            {
                item.gameObject.SetActive(false);
            }
            LevelRB[PlayerPrefs.GetInt("ParkingPlace") - 1].gameObject.SetActive(true);


        }

        /// <summary>
        /// Same lookup as FindRoadBlocks, run on LevelParkingPlace and filling LevelPP.
        /// </summary>
        void FindParkPlace()
        {

            LevelPark = LevelParkingPlace.GetComponentsInChildren<Transform>();
            int j = 1;
            foreach (Transform item in LevelPark)
            {
                if (item.name == "Level" + j)
                {
                    LevelPP.Add(item);
                    j++;
                }
            }
            foreach (Transform item in LevelPP)
            {
                item.gameObject.SetActive(false);
            }
            LevelPP[PlayerPrefs.GetInt("ParkingPlace") - 1].gameObject.SetActive(true);

        }

        #region Levels
        /// <summary>
        /// Levels 1 and 2 load without an unlock check; Start unlocks both on the first run.
        /// </summary>
        public void level1()
        {
            ClickSound();
            PlayerPrefs.SetInt("ParkingPlace", 1);
            Levels();
        }

        public void level2()
        {
            ClickSound();
            PlayerPrefs.SetInt("ParkingPlace", 2);
            Levels();
        }

        /// <summary>
        /// From level 3 on, a button loads its level only if unlockLevel has reached that number.
        /// With unlockLevel 2, level3 plays the click sound and does nothing else.
        /// </summary>
        public void level3()
        {
            ClickSound();
            int i = PlayerPrefs.GetInt("unlockLevel");
            if (i >= 3)
            {
                PlayerPrefs.SetInt("ParkingPlace", 3);
                Levels();
            }
        }

        public void level4()
        {
            ClickSound();
            int i = PlayerPrefs.GetInt("unlockLevel");
            if (i >= 4)
            {
                PlayerPrefs.SetInt("ParkingPlace", 4);
                Levels();
            }
        }

        public void level5()
        {
            ClickSound();
            int i = PlayerPrefs.GetInt("unlockLevel");
            if (i >= 5)
            {
                PlayerPrefs.SetInt("ParkingPlace", 5);
                Levels();
            }
        }

        public void level6()
        {
            ClickSound();
            int i = PlayerPrefs.GetInt("unlockLevel");
            if (i >= 6)
            {
                PlayerPrefs.SetInt("ParkingPlace", 6);
                Levels();
            }
        }

        public void level7()
        {
            ClickSound();
            int i = PlayerPrefs.GetInt("unlockLevel");
            if (i >= 7)
            {
                PlayerPrefs.SetInt("ParkingPlace", 7);
                Levels();
            }
        }

        public void level8()
        {
            ClickSound();
            int i = PlayerPrefs.GetInt("unlockLevel");
            if (i >= 8)
            {
                PlayerPrefs.SetInt("ParkingPlace", 8);
                Levels();
            }
        }

        public void level9()
        {
            ClickSound();
            int i = PlayerPrefs.GetInt("unlockLevel");
            if (i >= 9)
            {
                PlayerPrefs.SetInt("ParkingPlace", 9);
                Levels();
            }
        }

        public void level10()
        {
            ClickSound();
            int i = PlayerPrefs.GetInt("unlockLevel");
            if (i >= 10)
            {
                PlayerPrefs.SetInt("ParkingPlace", 10);
                Levels();
            }
        }

        public void level11()
        {
            ClickSound();
            int i = PlayerPrefs.GetInt("unlockLevel");
            if (i >= 11)
            {
                PlayerPrefs.SetInt("ParkingPlace", 11);
                Levels();
            }
        }

        public void level12()
        {
            ClickSound();
            int i = PlayerPrefs.GetInt("unlockLevel");
            if (i >= 12)
            {
                PlayerPrefs.SetInt("ParkingPlace", 12);
                Levels();
            }
        }

        public void level13()
        {
            ClickSound();
            int i = PlayerPrefs.GetInt("unlockLevel");
            if (i >= 13)
            {
                PlayerPrefs.SetInt("ParkingPlace", 13);
                Levels();
            }
        }

        public void level14()
        {
            ClickSound();
            int i = PlayerPrefs.GetInt("unlockLevel");
            if (i >= 14)
            {
                PlayerPrefs.SetInt("ParkingPlace", 14);
                Levels();
            }
        }

        public void level15()
        {
            ClickSound();
            int i = PlayerPrefs.GetInt("unlockLevel");
            if (i >= 15)
            {
                PlayerPrefs.SetInt("ParkingPlace", 15);
                Levels();
            }
        }

        public void level16()
        {
            ClickSound();
            int i = PlayerPrefs.GetInt("unlockLevel");
            if (i >= 16)
            {
                PlayerPrefs.SetInt("ParkingPlace", 16);
                Levels();
            }
        }

        public void level17()
        {
            ClickSound();
            int i = PlayerPrefs.GetInt("unlockLevel");
            if (i >= 17)
            {
                PlayerPrefs.SetInt("ParkingPlace", 17);
                Levels();
            }
        }

        public void level18()
        {
            ClickSound();
            int i = PlayerPrefs.GetInt("unlockLevel");
            if (i >= 18)
            {
                PlayerPrefs.SetInt("ParkingPlace", 18);
                Levels();
            }
        }

        public void level19()
        {
            ClickSound();
            int i = PlayerPrefs.GetInt("unlockLevel");
            if (i >= 19)
            {
                PlayerPrefs.SetInt("ParkingPlace", 19);
                Levels();
            }
        }

        public void level20()
        {
            ClickSound();
            int i = PlayerPrefs.GetInt("unlockLevel");
            if (i >= 20)
            {
                PlayerPrefs.SetInt("ParkingPlace", 20);
                Levels();
            }
        }
        #endregion



        /// <summary>
        /// Both arrow buttons flip PLR and play the matching panel pair: the Left animations from 0
        /// and the Right ones from 1. Either button therefore toggles between the two panels.
        /// </summary>
        public void LeftClick()
        {
            ClickSound();
            if (PLR == 0)
            {
                Panel1.Play("Panel1Left");
                Panel2.Play("Panel2Left");
                PLR = 1;
            }
            else
            {
                Panel1.Play("Panel1Right");
                Panel2.Play("Panel2Right");
                PLR = 0;
            }
            StartCoroutine("DisableButton");
        }

        public void RightClick()
        {
            ClickSound();
            if (PLR == 1)
            {
                Panel2.Play("Panel2Right");
                Panel1.Play("Panel1Right");
                PLR = 0;
            }
            else
            {
                Panel2.Play("Panel2Left");
                Panel1.Play("Panel1Left");
                PLR = 1;
            }
            StartCoroutine("DisableButton");
        }

        /// <summary>
        /// Locks both arrow buttons for one second of scaled time, so a click cannot start the
        /// other animation pair while one is playing.
        /// </summary>
        IEnumerator DisableButton()
        {
            Left.interactable = false;
            Right.interactable = false;
            yield return new WaitForSeconds(1);
            Left.interactable = true;
            Right.interactable = true;
            StopCoroutine("DisableButton");
        }




        /// <summary>
        /// The material and texture that several level branches of Levels put back together with
        /// the Standard shader.
        /// </summary>
        public Material holee;
        public Texture abcoriganal;

    }
