/*
 * Drives a ten-stage scripted quest from the object that touches the stage triggers. Start hides
 * every stage's props and then uses Invoke to schedule only the setup method whose stage matches
 * QuestManager.levelno (0 to 9). Progress then moves through OnTriggerEnter, which reacts to
 * triggers by exact name only while levelno matches, activating the next target and its MapMarker.
 * Coroutines run the timed dialogue, recording, dance and exercise scenes, and Update advances the
 * upload bar and the vlog countdown. Each stage ends by passing a GameObject to
 * QuestM.targetKilled, and most scenes end with CameraCamSwitch restoring the default camera view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using ITSAddon;
/// <summary>
/// Must sit on the GameObject whose collider enters the finish-point triggers. That same object
/// needs a TakeSelfi component, and for the eighth stage a Terrainobj component, because every
/// GetComponent call here looks them up on it.
/// </summary>
public class PlayerCollisionOtherObjects : MonoBehaviour {
	//Main Camera
	public GameObject MainCam;
	//Quest Manager
	private QuestManager QuestM;
	//LevelNo
	private int levelno;
    ///Level1
     public GameObject Hero;
    /// <summary>
    /// Disabled while a scene holds the player in place and re-enabled when control returns;
    /// Level1Success enables it again at the start of its wait.
    /// </summary>
    public EasyJoystick joystick;
    public GameObject Level1DummyModel;
    public GameObject Noah;
    public GameObject Level1SpawnPosition;
    public GameObject Level1SpawnPosition1;
    public GameObject Level1PlayerSpawnPosition;
    public GameObject Level1PlayerSpawnPosition1;
    public GameObject HeroCanvas;
    public GameObject NoahCanvas;
    public Animator HeroAnim;
    public Animator NoahAnim;
    /// <summary>
    /// Only the clip's name is used, passed to Animator.Play, so every animator that plays it needs
    /// a state with exactly that name.
    /// </summary>
    public AnimationClip TalkAnimation;
    public GameObject FinishObject;
    public GameObject FinishObject1;
    public GameObject FinishObject2;
    public GameObject FinishObject3;
    public GameObject CameraModelInHand;
    public GameObject CameraPosition1Model;
    public GameObject CameraPosition2Model;
    public GameObject KitchenModel;
    //Level2
    public GameObject FinishObject4;
    public GameObject FinishObject5;
	public GameObject FinishObject6;
    public GameObject Level2DummyModel;
    public GameObject Level2PlayerDummyModel;
    /// <summary>
    /// Shown by Level2Upload three seconds after an upload point is reached, and hidden by Update
    /// once FillerImage is full.
    /// </summary>
    public GameObject VideoPanel;
    /// <summary>
    /// Upload progress bar. Start zeroes it and Update adds 0.01 per frame while UploadClick is
    /// set, so a full upload takes about 100 frames, roughly 1.7 seconds at 60 frames per second.
    /// </summary>
    public Image FillerImage;
    public GameObject HeroModel;
    /// <summary>
    /// Set by Upload and cleared by Update when the bar fills. The bar only moves during the stages
    /// whose levelno is 1, 3, 4, 7 or 9.
    /// </summary>
    public bool UploadClick;
    //Level3
    public GameObject Vehicle;
    public GameObject CameraPosition3Model;
	public GameObject Lily0;
	public GameObject Jayden0;
	public GameObject FinishObject7;
    public GameObject FinishObject8;
    public GameObject FinishObject9;
    public GameObject FinishObject10;
    public GameObject Level3SpawnPosition;
    public GameObject Level3SpawnPosition1;
    public GameObject Level3SpawnPosition2;
    public GameObject Level3SpawnPosition3;
    public GameObject Level3PlayerSpawnPosition;
    public GameObject Level3PlayerSpawnPosition1;
    public GameObject CameraPosition4Model;
    public GameObject Jayden;
    public GameObject Lily;
    public Animator JaydenAnim;
    public Animator LilyAnim;
    /// <summary>
    /// As with TalkAnimation, the dance and exercise clips are played by name, so Animator state
    /// names must match the clip names.
    /// </summary>
    public AnimationClip DanceAnimation1;
    public AnimationClip DanceAnimation2;
    public AnimationClip DanceAnimation3;
    public GameObject DanceButton1;
    public GameObject DanceButton2;
    public GameObject DanceButton3;
    //Level4
    public GameObject vehicle1;
    public GameObject FinishObject11_0;
    public GameObject FinishObject11;
    public GameObject FinishObject12;
    public GameObject CameraPosition5Model;
    public GameObject Level4PlayerDummyModel;
	//Level5
	public GameObject FinishObject13;
    public GameObject FinishObject14;
    public GameObject FinishObject15;
    public GameObject FinishObject16;
    public GameObject Level5PlayerDummyModel;
    public GameObject CameraPosition6Model;
    public GameObject CameraPosition7Model;
    public GameObject Level5PlayerSpawnPosition;
    public AnimationClip ExerciseAnimation1;
    public AnimationClip ExerciseAnimation2;
    public GameObject ExerciseButton1;
    public GameObject ExerciseButton2;
    //Level6
    public GameObject vehicle2;
    public GameObject LilyLevel6Model;
    public Animator LilyLevel6anim;
    public GameObject FinishObject17;
    public GameObject FinishObject18;
    public GameObject Level6SpawnPosition;

    //Level7
    public bool KeepTimming;
    /// <summary>
    /// Level6 and Level9 overwrite this with 40 and 30, matching the vlog lengths given in their
    /// notices. Update counts it down and displays it through UpdateLevelTimer.
    /// </summary>
    public float Timeleft;     //set to how many seconds you wish the timer to run
    public GameObject TimerPanel;
    public Text TimerText;
    /// <summary>
    /// Counts finished countdowns. The finish block in Update requires this to be zero or less, so
    /// that block runs at most once while this component exists.
    /// </summary>
    int timerFinishedCount;
    /// <summary>
    /// Set true when a friend starts following at FinishPoint17 or FinishPoint26, and set false at
    /// FinishPoint27. Start clears it, and this class only writes it.
    /// </summary>
    public bool FriendOn;
	/// <summary>
	/// Set true by Update when the vlog countdown runs out; Start clears it.
	/// </summary>
	public bool vlogcom;
	public GameObject FinishObject19;
    public GameObject FinishObject20;
    public GameObject FinishObject21;
    public GameObject CameraPosition8Model;
    public GameObject CameraPosition9Model;
    public GameObject Jayden1;
    public GameObject Lily1;
    public GameObject Level7PlayerSpawnPosition;
    public GameObject Level7SpawnPosition;
    public GameObject JaydenDummyModel;
    public GameObject LilyDummyModel;
    public GameObject NoahDummyModel;
    //Level8
    public GameObject FinishObject22;
    public GameObject FinishObject23;
    public GameObject FinishObject24;
    public GameObject FinishObject25;
    public GameObject CameraPosition10Model;
    public GameObject Level8PlayerDummyModel;
    public GameObject Level8PlayerSpawnPosition;

    public GameObject Level8PlayerSpawnPosition1;
    public GameObject Level8SpawnPosition;
    public GameObject Level8SpawnPosition1;
    public GameObject Jayden2;
    public Animator Jayden2Anim;
    public GameObject Jayden2Canvas;
    //Level9
    public GameObject FinishObject26;

    public GameObject FinishObject27;
    public GameObject Vehicle3;
    public GameObject JaydenLevel9Model;
    public GameObject NoahLevel9Model;
    public GameObject LilyLevel9Model;
	public GameObject Jayden3;
	//Level10
	public GameObject FinishObject28;
    public GameObject FinishObject29;
    public GameObject Vehicle4;
	public GameObject Level10PlayerDummyModel;
	public GameObject FireWorks;
    public GameObject Level10PlayerSpawnPosition;
    /// <summary>
    /// Runs once. It finds the QuestManager, hides or resets every stage's objects and schedules
    /// only the setup method for the current levelno. Every section runs whatever the level, so
    /// every serialized reference must be assigned; otherwise the first missing one throws and the
    /// rest of Start, including later Invoke calls, never runs.
    /// </summary>
    void Start () {
		// FindObjectOfType returns null when no QuestManager is in the scene, and the next line
		// would then throw, so the scene must contain one.
		QuestM = (QuestManager)FindObjectOfType(typeof(QuestManager));
		// The cached copy is used only by the Particle branch of OnTriggerEnter. Every other check
		// reads QuestM.levelno live.
		levelno = QuestM.levelno;
        //Level 1

        Level1DummyModel.gameObject.SetActive(false);
		Noah.gameObject.SetActive(false);
        HeroCanvas.gameObject.SetActive(false);
        NoahCanvas.gameObject.SetActive(false);
		FinishObject.gameObject.SetActive(false);
		FinishObject1.gameObject.SetActive(false);
		FinishObject2.gameObject.SetActive(false);
		FinishObject3.gameObject.SetActive(false);
        CameraModelInHand.gameObject.SetActive(false);
        CameraPosition1Model.gameObject.SetActive(false);
        CameraPosition2Model.gameObject.SetActive(false);
        KitchenModel.gameObject.SetActive(false);
        // The first two stages start their setup after 4 seconds and the others after 0.1 seconds.
        // Invoke finds the method by its string name, so renaming Level1 through Level10 breaks
        // these calls without any compile error.
        if (QuestM.levelno==0) {
            Invoke("Level1", 4f);
        }
        //Level2
        Level2DummyModel.gameObject.SetActive(true);
        FinishObject4.gameObject.SetActive(false);
        FinishObject5.gameObject.SetActive(false);
        FinishObject6.gameObject.SetActive(false);
        Level2PlayerDummyModel.gameObject.SetActive(false);
        VideoPanel.gameObject.SetActive(false);
        FillerImage.fillAmount = 0;
        UploadClick = false;
		Lily0.gameObject.SetActive(false);
		Jayden0.gameObject.SetActive(false);
        if (QuestM.levelno==1) {
            Invoke("Level2", 4f);
        }
        //Level3
        Vehicle.gameObject.SetActive(false);
        CameraPosition3Model.gameObject.SetActive(false);
        FinishObject7.gameObject.SetActive(false);
        FinishObject8.gameObject.SetActive(false);
        FinishObject9.gameObject.SetActive(false);
        FinishObject10.gameObject.SetActive(false);
        CameraPosition4Model.gameObject.SetActive(false);
        // Jayden and Lily are left active in every stage, not only the third.
        Jayden.gameObject.SetActive(true);
        Lily.gameObject.SetActive(true);
        DanceButton1.gameObject.SetActive(false);
        DanceButton2.gameObject.SetActive(false);
        DanceButton3.gameObject.SetActive(false);
        if (QuestM.levelno==2) {
            Invoke("Level3", 0.1f);
        }

        //Level4
        vehicle1.gameObject.SetActive(false);
        FinishObject11_0.gameObject.SetActive(false);
        FinishObject11.gameObject.SetActive(false);
        FinishObject12.gameObject.SetActive(false);
        CameraPosition5Model.gameObject.SetActive(false);
        Level4PlayerDummyModel.gameObject.SetActive(false);
        if (QuestM.levelno==3) {
            Invoke("Level4", 0.1f);
        }

        //Level5
        FinishObject13.gameObject.SetActive(false);
        FinishObject14.gameObject.SetActive(false);
        FinishObject15.gameObject.SetActive(false);
        FinishObject16.gameObject.SetActive(false);
        Level5PlayerDummyModel.gameObject.SetActive(false);
        CameraPosition6Model.gameObject.SetActive(false);
        CameraPosition7Model.gameObject.SetActive(false);
        ExerciseButton1.gameObject.SetActive(false);
        ExerciseButton2.gameObject.SetActive(false);
        if (QuestM.levelno == 4) {
            Invoke("Level5", 0.1f);
        }

        //Level6
        vehicle2.gameObject.SetActive(false);
        FinishObject17.gameObject.SetActive(false);
        FinishObject18.gameObject.SetActive(false);
        TimerPanel.gameObject.SetActive(false);
        TimerText.gameObject.SetActive(false);
        FriendOn = false;
		vlogcom = false;
        if (QuestM.levelno == 5) {
            Invoke("Level6", 0.1f);
        }

        //Level7
        FinishObject19.gameObject.SetActive(false);
        FinishObject20.gameObject.SetActive(false);
        FinishObject21.gameObject.SetActive(false);
        CameraPosition8Model.gameObject.SetActive(false);
        CameraPosition9Model.gameObject.SetActive(false);
        Jayden1.gameObject.SetActive(false);
        Lily1.gameObject.SetActive(false);
        JaydenDummyModel.gameObject.SetActive(false);
        LilyDummyModel.gameObject.SetActive(false);
        NoahDummyModel.gameObject.SetActive(false);
        if (QuestM.levelno == 6) {
            Invoke("Level7", 0.1f);
        }

        //Level8
        FinishObject22.gameObject.SetActive(false);
        FinishObject23.gameObject.SetActive(false);
        FinishObject24.gameObject.SetActive(false);
        FinishObject25.gameObject.SetActive(false);
        FinishObject26.gameObject.SetActive(false);
        CameraPosition10Model.gameObject.SetActive(false);
        Level8PlayerDummyModel.gameObject.SetActive(false);
        Jayden2.gameObject.SetActive(false);
        Jayden2Canvas.gameObject.SetActive(false);
        if (QuestM.levelno == 7) {
            Invoke("Level8", 0.1f);
        }
        //Level9
        FinishObject26.gameObject.SetActive(false);
        FinishObject27.gameObject.SetActive(false);
        Vehicle3.gameObject.SetActive(false);
        JaydenLevel9Model.gameObject.SetActive(false);
        NoahLevel9Model.gameObject.SetActive(false);
        LilyLevel9Model.gameObject.SetActive(false);
        if (QuestM.levelno == 8) {
            Invoke("Level9", 0.1f);
        }

        //Level10
        FinishObject28.gameObject.SetActive(false);
        FinishObject29.gameObject.SetActive(false);
        Vehicle4.gameObject.SetActive(false);
        Level10PlayerDummyModel.gameObject.SetActive(false);
        FireWorks.gameObject.SetActive(false);
        if (QuestM.levelno == 9) {
            Invoke("Level10", 0.1f);
        }
    }
	public void Level1(){
        // First stage setup. Noah appears waving at Level1SpawnPosition, and FinishObject is shown
        // with its MapMarker active; the trigger named FinishPoint then starts Level1Talk.
        Level1DummyModel.gameObject.SetActive(false);
        Noah.gameObject.SetActive(true);
        NoahAnim.SetBool("Waving", true);
        Noah.gameObject.transform.position = Level1SpawnPosition.transform.position;
        Noah.gameObject.transform.rotation = Level1SpawnPosition.transform.rotation;
        FinishObject.gameObject.SetActive(true);
        FinishObject.GetComponent<MapMarker>().isActive=true;
    }
    /// <summary>
    /// Four-line dialogue between Noah and the hero that switches speech canvases every 2 seconds,
    /// then hands control back and sets up the camera pickup. Before it starts, the FinishPoint
    /// branch of OnTriggerEnter has already frozen input and set camera view 3.
    /// </summary>
    IEnumerator Level1Talk() {
        // The hero is placed before the first wait, so both characters are in position when the
        // first line appears.
        Hero.gameObject.transform.position = Level1PlayerSpawnPosition.transform.position;
        Hero.gameObject.transform.rotation = Level1PlayerSpawnPosition.transform.rotation;
        yield return new WaitForSeconds(0.1f);
        HeroCanvas.gameObject.SetActive(false);
        NoahCanvas.gameObject.SetActive(true);
        QuestM.NotifyPanel.gameObject.SetActive(true);
        QuestM.NotifyText.text = "Hi";
        NoahAnim.Play(TalkAnimation.name);
        yield return new WaitForSeconds(2);
        HeroCanvas.gameObject.SetActive(true);
        NoahCanvas.gameObject.SetActive(false);
        QuestM.NotifyPanel.gameObject.SetActive(true);
        QuestM.NotifyText.text = "Hi";
        HeroAnim.Play(TalkAnimation.name);
        yield return new WaitForSeconds(2);
        HeroCanvas.gameObject.SetActive(false);
        NoahCanvas.gameObject.SetActive(true);
        QuestM.NotifyPanel.gameObject.SetActive(true);
        QuestM.NotifyText.text = "Lets make Video";
        NoahAnim.Play(TalkAnimation.name);
        yield return new WaitForSeconds(2);
        HeroCanvas.gameObject.SetActive(true);
        NoahCanvas.gameObject.SetActive(false);
        QuestM.NotifyPanel.gameObject.SetActive(true);
        QuestM.NotifyText.text = "I am Going To get My Camera";
        HeroAnim.Play(TalkAnimation.name);
        yield return new WaitForSeconds(2);
        HeroCanvas.gameObject.SetActive(false);
        NoahCanvas.gameObject.SetActive(false);
        QuestM.NotifyPanel.gameObject.SetActive(false);
        QuestM.NotifyPanelOff();
        // VehicleCamera is disabled here, and CameraCamSwitch re-enables it 0.5 seconds later with
        // Switch 0, so the default view returns after a short pause.
        MainCam.GetComponent<VehicleCamera>().enabled = false;
        StartCoroutine(CameraCamSwitch());
        joystick.enabled = true;
        QuestM.ControlsOn();
        CameraPosition1Model.gameObject.SetActive(true);
        // CameraObject indices used across the stages are 0 here, 1 at FinishPoint1, 2 after the
        // first upload, 3 at FinishPoint5 and 4 at FinishPoint26, so QuestM.CameraObject must hold
        // at least five entries.
        QuestM.CameraObject[0].gameObject.SetActive(true);
        QuestM.NotifyPanel.gameObject.SetActive(true);
        QuestM.NotifyText.text = "Go Find Your Camera";
        QuestM.NotifyPanelOff();
        // Next target; the stage continues at the trigger named FinishPoint1.
        FinishObject1.gameObject.SetActive(true);
        FinishObject1.GetComponent<MapMarker>().isActive = true;
    }
    /// <summary>
    /// Ends the first stage. Two seconds after the table trigger, finishPoint is passed to
    /// QuestM.targetKilled, and one second later TakeSelfi stops recording images. The caller
    /// deactivates finishPoint instead of destroying it because this coroutine still uses it.
    /// </summary>
    IEnumerator Level1Success(GameObject finishPoint) {
        joystick.enabled = true;
        yield return new WaitForSeconds(2);
        QuestM.targetKilled(finishPoint);
        yield return new WaitForSeconds(1);
        GetComponent<TakeSelfi>().RecImagesOff();
    }
    public void Level2() {
        // Second stage setup: hides the placeholder model and marks FinishObject4 as the first
        // target.
        Level2DummyModel.gameObject.SetActive(false);
        FinishObject4.gameObject.SetActive(true);
        FinishObject4.GetComponent<MapMarker>().isActive = true;
    }
    /// <summary>
    /// Shared upload scene for levelno 1, 3, 4, 7 and 9. It blocks the joystick, shows the upload
    /// notice for 3 seconds and then opens VideoPanel. All five player dummies are hidden at once,
    /// so whichever one the triggering branch showed disappears without tracking the stage. The
    /// upload then waits for Upload and Update.
    /// </summary>
    IEnumerator Level2Upload() {
        joystick.enabled = false;
        QuestM.NotifyPanel.gameObject.SetActive(true);
        QuestM.NotifyText.text = "Click the Upload Button to Upload Video";
        QuestM.NotifyPanelOff();
        yield return new WaitForSeconds(3);
        VideoPanel.gameObject.SetActive(true);
        Level2PlayerDummyModel.gameObject.SetActive(false);
        Level4PlayerDummyModel.gameObject.SetActive(false);
        Level5PlayerDummyModel.gameObject.SetActive(false);
        Level8PlayerDummyModel.gameObject.SetActive(false);
        Level10PlayerDummyModel.gameObject.SetActive(false);
    }
    /// <summary>
    /// Only raises the flag; each frame, Update does the filling and the stage-specific follow-up.
    /// </summary>
    public void Upload() {
        UploadClick = true;
    }
    //Level3
    public void Level3() {
        // Third stage setup. Noah waits, waving, at Level3SpawnPosition, the hero carries the
        // camera model and FinishObject7 is the first target.
        NoahAnim.SetBool("Waving", true);
        CameraModelInHand.gameObject.SetActive(true);
        Noah.gameObject.SetActive(true);
        FinishObject7.gameObject.SetActive(true);
        FinishObject7.GetComponent<MapMarker>().isActive = true;
        Noah.gameObject.transform.position = Level3SpawnPosition.transform.position;
        Noah.gameObject.transform.rotation = Level3SpawnPosition.transform.rotation;

    }
    /// <summary>
    /// Same dialogue pattern as Level1Talk with a different last line. It ends by showing
    /// CameraPosition1Model and activating FinishObject8.
    /// </summary>
    IEnumerator Level3Talk() {
        Hero.gameObject.transform.position = Level3PlayerSpawnPosition.transform.position;
        Hero.gameObject.transform.rotation = Level3PlayerSpawnPosition.transform.rotation;
        yield return new WaitForSeconds(0.1f);
        HeroCanvas.gameObject.SetActive(false);
        NoahCanvas.gameObject.SetActive(true);
        QuestM.NotifyPanel.gameObject.SetActive(true);
        QuestM.NotifyText.text = "Hi";
        NoahAnim.Play(TalkAnimation.name);
        yield return new WaitForSeconds(2);
        HeroCanvas.gameObject.SetActive(true);
        NoahCanvas.gameObject.SetActive(false);
        QuestM.NotifyPanel.gameObject.SetActive(true);
        QuestM.NotifyText.text = "Hi";
        HeroAnim.Play(TalkAnimation.name);
        yield return new WaitForSeconds(2);
        HeroCanvas.gameObject.SetActive(false);
        NoahCanvas.gameObject.SetActive(true);
        QuestM.NotifyPanel.gameObject.SetActive(true);
        QuestM.NotifyText.text = "Lets make Video";
        NoahAnim.Play(TalkAnimation.name);
        yield return new WaitForSeconds(2);
        HeroCanvas.gameObject.SetActive(true);
        NoahCanvas.gameObject.SetActive(false);
        QuestM.NotifyPanel.gameObject.SetActive(true);
        QuestM.NotifyText.text = "ok i will set My Camera ";
        HeroAnim.Play(TalkAnimation.name);
        yield return new WaitForSeconds(2);
        HeroCanvas.gameObject.SetActive(false);
        NoahCanvas.gameObject.SetActive(false);
        QuestM.NotifyPanel.gameObject.SetActive(false);
        QuestM.NotifyPanelOff();
        MainCam.GetComponent<VehicleCamera>().enabled = false;
        StartCoroutine(CameraCamSwitch());
        joystick.enabled = true;
        QuestM.ControlsOn();
        CameraPosition1Model.gameObject.SetActive(true);
        QuestM.NotifyPanel.gameObject.SetActive(true);
        QuestM.NotifyText.text = "Set Your Camera";
        QuestM.NotifyPanelOff();
        FinishObject8.gameObject.SetActive(true);
        FinishObject8.GetComponent<MapMarker>().isActive = true;
    }
    /// <summary>
    /// Lines up Noah, Jayden, Lily and the hero at their stage positions, then shows DanceButton1
    /// after 1 second; the dance itself waits for Level3First.
    /// </summary>
    IEnumerator Level3Dance() {
        Noah.gameObject.transform.position = Level3SpawnPosition1.transform.position;
        Noah.gameObject.transform.rotation = Level3SpawnPosition1.transform.rotation;
        Jayden.gameObject.transform.position = Level3SpawnPosition2.transform.position;
        Jayden.gameObject.transform.rotation = Level3SpawnPosition2.transform.rotation;
        Lily.gameObject.transform.position = Level3SpawnPosition3.transform.position;
        Lily.gameObject.transform.rotation = Level3SpawnPosition3.transform.rotation;

        Hero.gameObject.transform.position = Level3PlayerSpawnPosition1.transform.position;
        Hero.gameObject.transform.rotation = Level3PlayerSpawnPosition1.transform.rotation;

        yield return new WaitForSeconds(1f);
        DanceButton1.gameObject.SetActive(true);
    }
    /// <summary>
    /// Hides the button so it cannot start a second dance, plays DanceAnimation1 on all four
    /// animators and schedules Level3Next 11 seconds later.
    /// </summary>
    public void Level3First() {
        DanceButton1.gameObject.SetActive(false);
        HeroAnim.Play(DanceAnimation1.name);
        NoahAnim.Play(DanceAnimation1.name);
        JaydenAnim.Play(DanceAnimation1.name);
        LilyAnim.Play(DanceAnimation1.name);
        Invoke("Level3Next", 11f);

    }
    /// <summary>
    /// Ends the dance. It restores the default camera, stops image recording and returns control,
    /// then activates FinishObject10; the FinishPoint10 branch completes the stage.
    /// </summary>
    void Level3Next() {
        StartCoroutine(CameraCamSwitch());
        GetComponent<TakeSelfi>().RecImagesOff();
        joystick.enabled = true;
        QuestM.ControlsOn();
        CameraPosition1Model.gameObject.SetActive(true);
        QuestM.NotifyPanel.gameObject.SetActive(true);
        QuestM.NotifyText.text = "Pick Your Camera";
        QuestM.NotifyPanelOff();
        FinishObject10.gameObject.SetActive(true);
        FinishObject10.GetComponent<MapMarker>().isActive = true;
    }
    //Level4
    void Level4() {
        // Fourth stage setup: the stage begins at vehicle1, whose MapMarker is activated, and then
        // runs through the FinishPoint11_0, FinishPoint11 and FinishPoint12 triggers.
        vehicle1.gameObject.SetActive(true);
        vehicle1.GetComponent<MapMarker>().isActive = true;
        CameraModelInHand.gameObject.SetActive(true);
    }
    //Level5
    void Level5() {
        // Fifth stage setup: shows the camera at CameraPosition6Model and marks FinishObject13 as
        // the first target.
        CameraPosition6Model.gameObject.SetActive(true);
        FinishObject13.gameObject.SetActive(true);
        FinishObject13.GetComponent<MapMarker>().isActive = true;
    }
    /// <summary>
    /// Runs after the mat trigger has placed the hero and set camera view 5. After 1 second it
    /// disables VehicleCamera and shows ExerciseButton1, which leads to Level5First.
    /// </summary>
    IEnumerator Level5Exercise() {
        yield return new WaitForSeconds(1f);
        MainCam.GetComponent<VehicleCamera>().enabled = false;
        ExerciseButton1.gameObject.SetActive(true);
    }
    /// <summary>
    /// Shared by the fifth and eighth stages, because both Level5Exercise and Level8Exercise show
    /// ExerciseButton1. It plays ExerciseAnimation1 on the hero and Jayden2 and, through
    /// Level5NextButton, shows ExerciseButton2 three seconds later.
    /// </summary>
    public void Level5First() {
        print("ok");
        ExerciseButton1.gameObject.SetActive(false);
        HeroAnim.Play(ExerciseAnimation1.name);
        Jayden2Anim.Play(ExerciseAnimation1.name);
        Invoke("Level5NextButton", 3f);
    }
    public void Level5NextButton() {
        ExerciseButton2.gameObject.SetActive(true);
    }
    /// <summary>
    /// Plays the second exercise, then picks the follow-up from the live level number: levelno 4
    /// runs Level5Next and levelno 7 runs Level8Next, each 3 seconds later.
    /// </summary>
    public void level5Second() {
        ExerciseButton2.gameObject.SetActive(false);
        HeroAnim.Play(ExerciseAnimation2.name);
        Jayden2Anim.Play(ExerciseAnimation2.name);
        if(QuestM.levelno==4) {
            Invoke("Level5Next", 3f);
        }
        if (QuestM.levelno == 7)
        {
            Invoke("Level8Next", 3f);
        }

    }
    /// <summary>
    /// Ends the exercise for levelno 4 with the same hand-back steps as Level3Next; FinishObject16
    /// then leads to the upload.
    /// </summary>
    void Level5Next() {
        StartCoroutine(CameraCamSwitch());
        GetComponent<TakeSelfi>().RecImagesOff();
        joystick.enabled = true;
        QuestM.ControlsOn();
        CameraPosition1Model.gameObject.SetActive(true);
        QuestM.NotifyPanel.gameObject.SetActive(true);
        QuestM.NotifyText.text = "Upload Your Video";
        QuestM.NotifyPanelOff();
        FinishObject16.gameObject.SetActive(true);
        FinishObject16.GetComponent<MapMarker>().isActive = true;
    }
    //Level6
    void Level6() {
        // Sixth stage setup: sets the 40-second vlog length, places Lily waving at
        // Level6SpawnPosition and marks vehicle2 as the first target.
        Timeleft = 40;
        LilyLevel6Model.gameObject.SetActive(true);
        LilyLevel6anim.SetBool("Waving", true);
        LilyLevel6Model.gameObject.transform.position = Level6SpawnPosition.transform.position;
        LilyLevel6Model.gameObject.transform.rotation = Level6SpawnPosition.transform.rotation;
        vehicle2.gameObject.SetActive(true);
        vehicle2.GetComponent<MapMarker>().isActive = true;
    }
    /// <summary>
    /// This formats a second count as "mm:ss" into TimerText. A count below zero shows 00:00.
    /// </summary>
    public void UpdateLevelTimer(float totalSeconds) {
        totalSeconds = Mathf.Max(0, totalSeconds);
        // Minutes are floored and the remainder rounded. For example, 125.4 gives 2 minutes and a
        // remainder of 5.4, which rounds to 5 and shows as 02:05.
        int minutes = Mathf.FloorToInt(totalSeconds / 60);
        int seconds = Mathf.RoundToInt(totalSeconds % 60);

        // Rounding can produce 60. For example, 59.6 gives 0 minutes and rounds to 60 seconds, so
        // this carry shows 01:00 instead of 00:60.
        if (seconds == 60) {
            seconds = 0;
            minutes += 1;
        }
        // The "00" format pads each part to at least two digits; a value of 100 minutes or more
        // prints with more digits.
        TimerText.text = minutes.ToString("00") + ":" + seconds.ToString("00");
    }
    //Level7
    void Level7() {
        // Seventh stage setup: marks FinishObject19, shows the camera at CameraPosition8Model and
        // shows Jayden1, Lily1 and Noah, with Noah placed at Level7SpawnPosition.
        FinishObject19.gameObject.SetActive(true);
        FinishObject19.GetComponent<MapMarker>().isActive = true;
        CameraPosition8Model.gameObject.SetActive(true);
        Jayden1.gameObject.SetActive(true);
        Lily1.gameObject.SetActive(true);
        Noah.gameObject.SetActive(true);
        Noah.gameObject.transform.position = Level7SpawnPosition.transform.position;
        Noah.gameObject.transform.rotation = Level7SpawnPosition.transform.rotation;
    }
    /// <summary>
    /// Recorded skating scene. For 10 seconds the hero model and the three friends are swapped for
    /// dummy models while TakeSelfi records. Afterwards everything is swapped back, the default
    /// camera returns and FinishObject21 becomes the target.
    /// </summary>
    IEnumerator Level7Skating() {
        QuestM.ControlsOff();
        MainCam.GetComponent<VehicleCamera>().Switch = 4;
        yield return new WaitForSeconds(0.2f);
        GetComponent<TakeSelfi>().RecImagesOn();
        HeroModel.gameObject.SetActive(false);
        Hero.gameObject.transform.position = Level7PlayerSpawnPosition.transform.position;
        Hero.gameObject.transform.rotation = Level7PlayerSpawnPosition.transform.rotation;
        Jayden1.gameObject.SetActive(false);
        Lily1.gameObject.SetActive(false);
        Noah.gameObject.SetActive(false);
        JaydenDummyModel.gameObject.SetActive(true);
        LilyDummyModel.gameObject.SetActive(true);
        NoahDummyModel.gameObject.SetActive(true);
        // Fixed length that nothing shortens; the restore steps below reverse the swap above one
        // for one.
        yield return new WaitForSeconds(10);
        QuestM.ControlsOn();
        GetComponent<TakeSelfi>().RecImagesOff();
        StartCoroutine(CameraCamSwitch());
        HeroModel.gameObject.SetActive(true);
        Noah.gameObject.SetActive(true);
        Jayden1.gameObject.SetActive(true);
        Lily1.gameObject.SetActive(true);
        JaydenDummyModel.gameObject.SetActive(false);
        LilyDummyModel.gameObject.SetActive(false);
        NoahDummyModel.gameObject.SetActive(false);
        QuestM.NotifyPanel.gameObject.SetActive(true);
        QuestM.NotifyText.text = "Pick Your Camera";
        QuestM.NotifyPanelOff();
        FinishObject21.gameObject.SetActive(true);
        FinishObject21.GetComponent<MapMarker>().isActive = true;
    }
    //Level8
    void Level8() {
        // Eighth stage setup: marks FinishObject22 and gives the hero the camera model. This stage
        // uses the upload scene first, then a talk with Jayden2, then the shared exercise buttons.
        FinishObject22.gameObject.SetActive(true);
        FinishObject22.GetComponent<MapMarker>().isActive = true;
        CameraModelInHand.gameObject.SetActive(true);
    }
    /// <summary>
    /// Dialogue with Jayden2 in the same pattern as Level1Talk. At the end, allowFollowing is set
    /// on Jayden2's AIfriendC while the player heads for FinishObject25.
    /// </summary>
    IEnumerator Level8Talk() {
        Hero.gameObject.transform.position = Level8PlayerSpawnPosition.transform.position;
        Hero.gameObject.transform.rotation = Level8PlayerSpawnPosition.transform.rotation;
        yield return new WaitForSeconds(0.1f);
        HeroCanvas.gameObject.SetActive(false);
        Jayden2Canvas.gameObject.SetActive(true);
        QuestM.NotifyPanel.gameObject.SetActive(true);
        QuestM.NotifyText.text = "Hi";
        Jayden2Anim.Play(TalkAnimation.name);
        yield return new WaitForSeconds(2);
        HeroCanvas.gameObject.SetActive(true);
        Jayden2Canvas.gameObject.SetActive(false);
        QuestM.NotifyPanel.gameObject.SetActive(true);
        QuestM.NotifyText.text = "Hi";
        HeroAnim.Play(TalkAnimation.name);
        yield return new WaitForSeconds(2);
        HeroCanvas.gameObject.SetActive(false);
        Jayden2Canvas.gameObject.SetActive(true);
        QuestM.NotifyPanel.gameObject.SetActive(true);
        QuestM.NotifyText.text = "Lets Make Video of Excercise";
        Jayden2Anim.Play(TalkAnimation.name);
        yield return new WaitForSeconds(2);
        HeroCanvas.gameObject.SetActive(true);
        Jayden2Canvas.gameObject.SetActive(false);
        QuestM.NotifyPanel.gameObject.SetActive(true);
        QuestM.NotifyText.text = "Lets Go to Exercise Room";
        HeroAnim.Play(TalkAnimation.name);
        yield return new WaitForSeconds(2);
        HeroCanvas.gameObject.SetActive(false);
        Jayden2Canvas.gameObject.SetActive(false);
        QuestM.NotifyPanel.gameObject.SetActive(false);
        QuestM.NotifyPanelOff();
        MainCam.GetComponent<VehicleCamera>().enabled = false;
        StartCoroutine(CameraCamSwitch());
        joystick.enabled = true;
        QuestM.ControlsOn();
        CameraPosition1Model.gameObject.SetActive(true);
        QuestM.NotifyPanel.gameObject.SetActive(true);
        QuestM.NotifyText.text = "Go Find Your Camera";
        QuestM.NotifyPanelOff();
        FinishObject25.gameObject.SetActive(true);
        FinishObject25.GetComponent<MapMarker>().isActive = true;
        Jayden2.GetComponent<AIfriendC>().allowFollowing = true;
    }
    /// <summary>
    /// Following is switched off first, then the hero and Jayden2 are snapped to their exercise
    /// spots; after 1 second ExerciseButton1 starts the shared exercise sequence.
    /// </summary>
    IEnumerator Level8Exercise() {
        Jayden2.GetComponent<AIfriendC>().allowFollowing = false;
        Hero.gameObject.transform.position = Level8PlayerSpawnPosition1.transform.position;
        Hero.gameObject.transform.rotation = Level8PlayerSpawnPosition1.transform.rotation;
        Jayden2.gameObject.transform.position = Level8SpawnPosition1.transform.position;
        Jayden2.gameObject.transform.rotation = Level8SpawnPosition1.transform.rotation;
        yield return new WaitForSeconds(1f);
        ExerciseButton1.gameObject.SetActive(true);
    }
    /// <summary>
    /// Hand-back step that level5Second schedules for levelno 7. Unlike Level5Next, it completes
    /// the stage at once through Level8Success.
    /// </summary>
    void Level8Next() {
        StartCoroutine(CameraCamSwitch());
        GetComponent<TakeSelfi>().RecImagesOff();
        joystick.enabled = true;
        QuestM.ControlsOn();
        Level8Success();
    }
    /// <summary>
    /// Creates a new GameObject named Level8Pass in the active scene on each call and passes it to
    /// targetKilled. Update and level10Success use the same pattern with other names.
    /// </summary>
    void Level8Success() {
        QuestM.targetKilled(new GameObject("Level8Pass"));
    }
    //Level9
    void Level9() {
        // Ninth stage setup: sets the 30-second vlog length and marks Vehicle3 as the first
        // target.
        Timeleft = 30;
        Vehicle3.gameObject.SetActive(true);
        Vehicle3.GetComponent<MapMarker>().isActive = true;
    }
    //Level10
    void Level10() {
        // Last stage setup: marks Vehicle4 as the first target; FinishPoint28 and FinishPoint29
        // then lead to the final upload.
        Vehicle4.gameObject.SetActive(true);
        Vehicle4.GetComponent<MapMarker>().isActive = true;
    }
    /// <summary>
    /// Ends the final stage after its upload. The hero is placed at Level10PlayerSpawnPosition,
    /// controls are turned off and the fireworks show for 4 seconds, after which Level10Pass goes
    /// to targetKilled.
    /// </summary>
    IEnumerator level10Success() {
        Hero.gameObject.transform.position = Level10PlayerSpawnPosition.transform.position;
        Hero.gameObject.transform.rotation = Level10PlayerSpawnPosition.transform.rotation;
        QuestM.ControlsOff();
        FireWorks.gameObject.SetActive(true);
        yield return new WaitForSeconds(4);
        QuestM.targetKilled(new GameObject("Level10Pass"));
    }
    /// <summary>
    /// Handles every trigger the player enters. A trigger tagged Particle is a pickup. Any other
    /// trigger is matched by exact GameObject name inside the block for the current QuestM.levelno,
    /// so a name only counts during its own stage and a renamed trigger stops matching. Most
    /// matched triggers are destroyed so they cannot fire twice.
    /// </summary>
    void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.CompareTag("Particle"))
		{
			// The pickup is hidden and the next child of the current Level object is activated,
			// revealing pickups one at a time in child order. Once nextactivate reaches the child
			// count, nothing more is revealed.
			other.gameObject.SetActive(false);
			if (QuestM.nextactivate < QuestM.Level[levelno].transform.childCount)
			{
				QuestM.Level[levelno].transform.GetChild(QuestM.nextactivate).gameObject.SetActive(true);
				QuestM.nextactivate++;
			}

		}
        //Level1
        if (QuestM.levelno==0) {
            
            // First contact with Noah stops his wave, switches to the talk view, freezes input and
            // starts Level1Talk; destroying the trigger keeps a second entry from restarting the
            // talk.
            if (other.gameObject.name == "FinishPoint") {
                NoahAnim.SetBool("Waving", false);
                MainCam.GetComponent<VehicleCamera>().Switch = 3;
                HeroAnim.SetBool("run", false);
                joystick.enabled = false;
                QuestM.ControlsOff();
                Destroy(other.gameObject);
                StartCoroutine(Level1Talk());
            }
			// Camera pickup: the placed camera model is swapped for the one in hand, Noah moves to
			// Level1SpawnPosition1, and the kitchen model and the next target appear.
			if (other.gameObject.name == "FinishPoint1")
			{
                CameraPosition1Model.gameObject.SetActive(false);
                CameraModelInHand.gameObject.SetActive(true);
                FinishObject2.gameObject.SetActive(true);
                KitchenModel.gameObject.SetActive(true);
				FinishObject2.GetComponent<MapMarker>().isActive=true;
				Noah.gameObject.transform.position = Level1SpawnPosition1.transform.position;
                Noah.gameObject.transform.rotation = Level1SpawnPosition1.transform.rotation;
                QuestM.CameraObject[1].gameObject.SetActive(true);
                QuestM.NotifyPanel.gameObject.SetActive(true);
                QuestM.NotifyText.text = "Go To the Kitchen and set the Camera";
                QuestM.NotifyPanelOff();
                Destroy(other.gameObject);
			}
			// Camera set-down: the in-hand model is swapped for CameraPosition2Model, and
			// FinishObject3 becomes the target.
			if (other.gameObject.name == "FinishPoint2")
			{
                CameraModelInHand.gameObject.SetActive(false);
                CameraPosition2Model.gameObject.SetActive(true);
                FinishObject3.gameObject.SetActive(true);
                FinishObject3.GetComponent<MapMarker>().isActive=true;
                QuestM.NotifyPanel.gameObject.SetActive(true);
                QuestM.NotifyText.text = "Go To the Table";
                QuestM.NotifyPanelOff();
                Destroy(other.gameObject);
			}

			// Recording at the table: controls go off, camera view 4 is set and the hero is
			// snapped to Level1PlayerSpawnPosition1. Both characters then play the talk clip while
			// TakeSelfi records.
			if (other.gameObject.name == "FinishPoint3")
			{
                QuestM.ControlsOff();
                MainCam.GetComponent<VehicleCamera>().Switch = 4;
                Hero.gameObject.transform.position = Level1PlayerSpawnPosition1.transform.position;
                Hero.gameObject.transform.rotation = Level1PlayerSpawnPosition1.transform.rotation;
                HeroAnim.SetBool("run", false);
                joystick.enabled = false;
                GetComponent<TakeSelfi>().RecImagesOn();
                HeroAnim.Play(TalkAnimation.name);
                NoahAnim.Play(TalkAnimation.name);
                StartCoroutine(Level1Success(other.gameObject));
               // Deactivated rather than destroyed, because Level1Success passes this same object
               // to targetKilled two seconds later.
               other.gameObject.SetActive(false);
			}
		}
        //Level2
        if (QuestM.levelno == 1) {
            
            // Upload point: Level2PlayerDummyModel replaces the hero model, and Level2Upload opens
            // the upload panel; Update continues once Upload is called.
            if (other.gameObject.name == "FinishPoint4") {
                QuestM.ControlsOff();
                HeroModel.gameObject.SetActive(false);
                Level2PlayerDummyModel.gameObject.SetActive(true);
                Destroy(other.gameObject);
                StartCoroutine(Level2Upload());
            }
            // Camera pickup after the upload: the hero takes the camera shown at
            // CameraPosition3Model, and Vehicle becomes the next target.
            if (other.gameObject.name == "FinishPoint5") {
                CameraPosition3Model.gameObject.SetActive(false);
                CameraModelInHand.gameObject.SetActive(true);
                Vehicle.gameObject.SetActive(true);
                Vehicle.GetComponent<MapMarker>().isActive = true;
                QuestM.CameraObject[3].gameObject.SetActive(true);
                QuestM.NotifyPanel.gameObject.SetActive(true);
                QuestM.NotifyText.text = "Go Find Your Car";
                QuestM.NotifyPanelOff();
                Destroy(other.gameObject);
            }
			// Completes the second stage.
			if (other.gameObject.name == "FinishPoint6") {
				QuestM.targetKilled(other.gameObject);
				Destroy(other.gameObject);
			}
		}
        //Level3
        if (QuestM.levelno == 2) {
			
            // Same opening as the first stage's FinishPoint branch, leading into Level3Talk.
            if (other.gameObject.name == "FinishPoint7") {
                NoahAnim.SetBool("Waving", false);
                MainCam.GetComponent<VehicleCamera>().Switch = 3;
                QuestM.ControlsOff();
                HeroAnim.SetBool("run", false);
                joystick.enabled = false;
                Destroy(other.gameObject);
                StartCoroutine(Level3Talk());
            }
            // Camera placed: CameraPosition4Model replaces the in-hand model, and FinishObject9
            // becomes the target.
            if (other.gameObject.name == "FinishPoint8") {
                CameraPosition4Model.gameObject.SetActive(true);
                CameraModelInHand.gameObject.SetActive(false);
                FinishObject9.gameObject.SetActive(true);
                FinishObject9.GetComponent<MapMarker>().isActive = true;
                QuestM.NotifyPanel.gameObject.SetActive(true);
                QuestM.NotifyText.text = "Go To the Stage";
                QuestM.NotifyPanelOff();
                Destroy(other.gameObject);
            }
            // Dance start: controls go off, view 4 is set and recording starts before Level3Dance
            // lines everyone up.
            if (other.gameObject.name == "FinishPoint9") {
                QuestM.ControlsOff();
                MainCam.GetComponent<VehicleCamera>().Switch = 4;
                HeroAnim.SetBool("run", false);
                joystick.enabled = false;
                GetComponent<TakeSelfi>().RecImagesOn();
                StartCoroutine(Level3Dance());
                Destroy(other.gameObject);
            }
			// Completes the third stage after the hero takes the camera back.
			if (other.gameObject.name == "FinishPoint10") {
				CameraPosition4Model.gameObject.SetActive(false);
				CameraModelInHand.gameObject.SetActive(true);
				QuestM.targetKilled(other.gameObject);
				Destroy(other.gameObject);
			}
		}
        //Level4
        if (QuestM.levelno == 3) {
			
            // Reaching FinishPoint11_0 activates FinishObject11 as the next target.
            if (other.gameObject.name == "FinishPoint11_0") {
                FinishObject11.gameObject.SetActive(true);
                FinishObject11.GetComponent<MapMarker>().isActive = true;
                QuestM.NotifyPanel.gameObject.SetActive(true);
                QuestM.NotifyText.text = "Go inside the House";
                QuestM.NotifyPanelOff();
                Destroy(other.gameObject);
            }
            // Camera placed at CameraPosition5Model; FinishObject12 is the upload point.
            if (other.gameObject.name == "FinishPoint11") {
                CameraPosition5Model.gameObject.SetActive(true);
                CameraModelInHand.gameObject.SetActive(false);
                FinishObject12.gameObject.SetActive(true);
                FinishObject12.GetComponent<MapMarker>().isActive = true;
                QuestM.NotifyPanel.gameObject.SetActive(true);
                QuestM.NotifyText.text = "Upload the Video";
                QuestM.NotifyPanelOff();
                Destroy(other.gameObject);
            }
            // Upload for the fourth stage; the levelno 3 branch of Update completes it with
            // Level4Pass.
            if (other.gameObject.name == "FinishPoint12") {
                QuestM.ControlsOff();
                HeroModel.gameObject.SetActive(false);
                Level4PlayerDummyModel.gameObject.SetActive(true);
                Destroy(other.gameObject);
                StartCoroutine(Level2Upload());
            }
		}
        //Level5
        if (QuestM.levelno == 4) {
			
            // Camera picked up from CameraPosition6Model; FinishObject14 is where it is set down.
            if (other.gameObject.name == "FinishPoint13") {
                CameraPosition6Model.gameObject.SetActive(false);
                CameraModelInHand.gameObject.SetActive(true);
                FinishObject14.gameObject.SetActive(true);
                FinishObject14.GetComponent<MapMarker>().isActive = true;
                QuestM.NotifyPanel.gameObject.SetActive(true);
                QuestM.NotifyText.text = "Set the Camera";
                QuestM.NotifyPanelOff();
                Destroy(other.gameObject);
            }
            // Camera set down at CameraPosition7Model; FinishObject15 marks the exercise mat.
            if (other.gameObject.name == "FinishPoint14") {
                CameraPosition7Model.gameObject.SetActive(true);
                CameraModelInHand.gameObject.SetActive(false);
                FinishObject15.gameObject.SetActive(true);
                FinishObject15.GetComponent<MapMarker>().isActive = true;
                QuestM.NotifyPanel.gameObject.SetActive(true);
                QuestM.NotifyText.text = "Go to Exercise Mat";
                QuestM.NotifyPanelOff();
                Destroy(other.gameObject);
            }
            // Exercise mat: the hero is snapped to Level5PlayerSpawnPosition, view 5 is set and
            // recording starts before Level5Exercise shows the first button.
            if (other.gameObject.name == "FinishPoint15") {
                QuestM.ControlsOff();
                MainCam.GetComponent<VehicleCamera>().Switch = 5;
                Hero.gameObject.transform.position = Level5PlayerSpawnPosition.transform.position;
                Hero.gameObject.transform.rotation = Level5PlayerSpawnPosition.transform.rotation;
                HeroAnim.SetBool("run", false);
                joystick.enabled = false;
                GetComponent<TakeSelfi>().RecImagesOn();
                StartCoroutine(Level5Exercise());
                Destroy(other.gameObject);
            }
            // Upload for the fifth stage; the levelno 4 branch of Update completes it with
            // Level5Pass.
            if (other.gameObject.name == "FinishPoint16") {
                QuestM.ControlsOff();
                HeroModel.gameObject.SetActive(false);
                Level5PlayerDummyModel.gameObject.SetActive(true);
                Destroy(other.gameObject);
                StartCoroutine(Level2Upload());
            }
		}
        //Level6
        if (QuestM.levelno == 5) {
			
            // Meeting Lily: she stops waving and starts following through AIfriendC, and
            // TakeSelfi's Cfpp object is shown for the 40-second vlog. Update counts down only
            // while KeepTimming is true, and this class only ever clears that flag.
            if (other.gameObject.name == "FinishPoint17") {
                FriendOn = true;
                LilyLevel6anim.SetBool("Waving", false);
                LilyLevel6Model.GetComponent<AIfriendC>().allowFollowing = true;
                QuestM.NotifyPanel.gameObject.SetActive(true);
                QuestM.NotifyText.text = "Use Your Camera To make Vlog For 40 Second";
                QuestM.NotifyPanelOff();
                GetComponent<TakeSelfi>().Cfpp.gameObject.SetActive(true);

                Destroy(other.gameObject);
            }
            // Completes the sixth stage; FinishObject18 is activated only when the vlog countdown
            // ends.
            if (other.gameObject.name == "FinishPoint18") {
				QuestM.targetKilled(other.gameObject);
                Destroy(other.gameObject);
            }
		}
        //Level7
        if (QuestM.levelno == 6) {
			
            // Camera picked up from CameraPosition8Model; FinishObject20 is where it is set down.
            if (other.gameObject.name == "FinishPoint19") {
                CameraPosition8Model.gameObject.SetActive(false);
                CameraModelInHand.gameObject.SetActive(true);
                FinishObject20.gameObject.SetActive(true);
                FinishObject20.GetComponent<MapMarker>().isActive = true;
                QuestM.NotifyPanel.gameObject.SetActive(true);
                QuestM.NotifyText.text = "Set the Camera Outside Your House";
                QuestM.NotifyPanelOff();
                Destroy(other.gameObject);
            }
            // Camera set down at CameraPosition9Model, and the skating recording starts.
            if (other.gameObject.name == "FinishPoint20") {
                CameraPosition9Model.gameObject.SetActive(true);
                CameraModelInHand.gameObject.SetActive(false);
                StartCoroutine(Level7Skating());

                Destroy(other.gameObject);
            }
            // Completes the seventh stage after the hero takes the camera back.
            if (other.gameObject.name == "FinishPoint21") {
                CameraPosition9Model.gameObject.SetActive(false);
                CameraModelInHand.gameObject.SetActive(true);
				QuestM.targetKilled(other.gameObject);
				Destroy(other.gameObject);
			}
        }
        //Level8
        if (QuestM.levelno == 7) {
			
            // Camera placed at CameraPosition10Model; FinishObject23 is the upload point.
            if (other.gameObject.name == "FinishPoint22") {
                CameraPosition10Model.gameObject.SetActive(true);
                CameraModelInHand.gameObject.SetActive(false);
                FinishObject23.gameObject.SetActive(true);
                FinishObject23.GetComponent<MapMarker>().isActive = true;
                QuestM.NotifyPanel.gameObject.SetActive(true);
                QuestM.NotifyText.text = "Upload the video";
                QuestM.NotifyPanelOff();
                Destroy(other.gameObject);
            }
            // Upload for the eighth stage. The levelno 7 branch of Update then places Jayden2 and
            // marks FinishObject24 instead of completing the stage.
            if (other.gameObject.name == "FinishPoint23") {
                QuestM.ControlsOff();
                HeroModel.gameObject.SetActive(false);
                Level8PlayerDummyModel.gameObject.SetActive(true);

                Destroy(other.gameObject);
                StartCoroutine(Level2Upload());
            }
            // Meeting Jayden2: Terrainobj's ClubInside object is shown, input is frozen and
            // Level8Talk runs.
            if (other.gameObject.name == "FinishPoint24") {
                GetComponent<Terrainobj>().ClubInside.gameObject.SetActive(true);
                MainCam.GetComponent<VehicleCamera>().Switch = 3;
                QuestM.ControlsOff();
                HeroAnim.SetBool("run", false);
                joystick.enabled = false;
                Destroy(other.gameObject);
                StartCoroutine(Level8Talk());
            }
            // Exercise start: view 4 is set and recording starts, then Level8Exercise positions
            // both characters and shows ExerciseButton1.
            if (other.gameObject.name == "FinishPoint25") {
                QuestM.ControlsOff();
                MainCam.GetComponent<VehicleCamera>().Switch = 4;
                HeroAnim.SetBool("run", false);
                joystick.enabled = false;
                GetComponent<TakeSelfi>().RecImagesOn();
                StartCoroutine(Level8Exercise());
                Destroy(other.gameObject);
            }
        }
        //Level9
        if (QuestM.levelno == 8) {
			
            // Meeting Jayden3: it starts following, Noah and Lily appear, and FinishObject27
            // becomes the target.
            if (other.gameObject.name == "FinishPoint26") {
                FriendOn = true;
                Jayden3.GetComponent<AIfriendC>().allowFollowing = true;
                NoahLevel9Model.gameObject.SetActive(true);
                LilyLevel9Model.gameObject.SetActive(true);
                FinishObject27.gameObject.SetActive(true);
                FinishObject27.GetComponent<MapMarker>().isActive = true;
                QuestM.NotifyPanel.gameObject.SetActive(true);
                QuestM.CameraObject[4].gameObject.SetActive(true);
                QuestM.NotifyText.text = "Go to the Club";
                QuestM.NotifyPanelOff();
                Destroy(other.gameObject);
            }
            // Jayden3 is hidden and JaydenLevel9Model shown in its place, and Cfpp is shown for
            // the 30-second vlog; Update completes the stage when the countdown ends.
            if (other.gameObject.name == "FinishPoint27") {
                FriendOn = false;
                Jayden3.gameObject.SetActive(false);
                JaydenLevel9Model.gameObject.SetActive(true);
                QuestM.NotifyPanel.gameObject.SetActive(true);
                QuestM.NotifyText.text = "Use Your Camera To make Vlog For 30 Second";
                QuestM.NotifyPanelOff();
                GetComponent<TakeSelfi>().Cfpp.gameObject.SetActive(true);

                Destroy(other.gameObject);
            }           
            
        }
        //Level10
        if (QuestM.levelno == 9) {
			
            // Tenth stage: after FinishPoint28 the player is sent to FinishObject29 for the final
            // upload.
            if (other.gameObject.name == "FinishPoint28") {
                FinishObject29.gameObject.SetActive(true);
                FinishObject29.GetComponent<MapMarker>().isActive = true;
                QuestM.NotifyPanel.gameObject.SetActive(true);
                QuestM.NotifyText.text = "Go to Your House and upload the Video";
                QuestM.NotifyPanelOff();
                Destroy(other.gameObject);
            }
            // Final upload; the levelno 9 branch of Update starts level10Success when the bar
            // fills.
            if (other.gameObject.name == "FinishPoint29") {
                QuestM.ControlsOff();
                HeroModel.gameObject.SetActive(false);
                Level10PlayerDummyModel.gameObject.SetActive(true);
                Destroy(other.gameObject);
                StartCoroutine(Level2Upload());
            }
        }
    }
    /// <summary>
    /// Returns MainCam to the default view: after 0.5 seconds it re-enables VehicleCamera and sets
    /// Switch to 0. Because it runs as a coroutine, code after StartCoroutine continues at once and
    /// the camera change happens half a second later.
    /// </summary>
    IEnumerator CameraCamSwitch() {
        yield return new WaitForSeconds(0.5f);
        MainCam.GetComponent<VehicleCamera>().enabled = true;
        MainCam.GetComponent<VehicleCamera>().Switch = 0;
    }
    // Update is called once per frame
    void Update () {
        //Level2
        if(QuestM.levelno==1&&UploadClick) {
            // Image clamps fillAmount to the range 0 to 1, so the equality test below does become
            // true. For example, 0.995 plus 0.01 is stored as 1, not 1.005.
            FillerImage.fillAmount += 0.01f;
            if(FillerImage.fillAmount==1) {
                UploadClick = false;
                VideoPanel.gameObject.SetActive(false);
                QuestM.ControlsOn();
                HeroModel.gameObject.SetActive(true);
                joystick.enabled = true;
                StartCoroutine(CameraCamSwitch());
                // Shows the camera at CameraPosition3Model, where the FinishPoint5 branch picks it
                // up.
                CameraPosition3Model.gameObject.SetActive(true);
                FinishObject5.gameObject.SetActive(true);
                FinishObject5.GetComponent<MapMarker>().isActive = true;
                QuestM.NotifyPanel.gameObject.SetActive(true);
                QuestM.NotifyText.text = "Go Pick Your Camera";
                QuestM.CameraObject[2].gameObject.SetActive(true);
                QuestM.NotifyPanelOff();
            }
        }
        if (QuestM.levelno == 3 && UploadClick)
        {
            FillerImage.fillAmount += 0.01f;
            if (FillerImage.fillAmount == 1)
            {
                UploadClick = false;
                VideoPanel.gameObject.SetActive(false);
                QuestM.ControlsOn();
                HeroModel.gameObject.SetActive(true);
                joystick.enabled = true;
                StartCoroutine(CameraCamSwitch());
                CameraPosition3Model.gameObject.SetActive(true);
                QuestM.NotifyPanelOff();
                QuestM.targetKilled(new GameObject("Level4Pass"));
            }
        }
        if (QuestM.levelno == 4 && UploadClick)
        {
            FillerImage.fillAmount += 0.01f;
            if (FillerImage.fillAmount == 1)
            {
                UploadClick = false;
                VideoPanel.gameObject.SetActive(false);
                QuestM.ControlsOn();
                HeroModel.gameObject.SetActive(true);
                joystick.enabled = true;
                StartCoroutine(CameraCamSwitch());
                CameraPosition3Model.gameObject.SetActive(true);
                QuestM.NotifyPanelOff();
                QuestM.targetKilled(new GameObject("Level5Pass"));
            }
        }
        // Vlog countdown for levelno 5 and 8. Timeleft drops by frame time only while KeepTimming
        // is set, but the text refreshes every frame, so it shows the full 00:40 or 00:30 until
        // counting begins. When time runs out, selfie mode ends, view 0 and a field of view of 50
        // are set, and then levelno 5 marks FinishObject18 while levelno 8 completes the stage
        // with Level9Pass.
        if (QuestM.levelno == 5 || QuestM.levelno == 8) {
            if (KeepTimming)
            {
                Timeleft -= Time.deltaTime;
            }
            UpdateLevelTimer(Timeleft);
            // timerFinishedCount limits this block to a single run, and KeepTimming is cleared
            // inside it as well.
            if (Timeleft <= 0 && timerFinishedCount <= 0 && KeepTimming)
            {
                timerFinishedCount++;
                KeepTimming = false;
				vlogcom = true;
				GetComponent<TakeSelfi>().SelfiOff();
				GetComponent<TakeSelfi>().SelfiMode = false;
				MainCam.GetComponent<VehicleCamera>().Switch = 0;
				MainCam.GetComponent<Camera>().fieldOfView = 50;
				GetComponent<TakeSelfi>().Cfpp.gameObject.SetActive(true);
                if (QuestM.levelno == 5)
                {
					FinishObject18.gameObject.SetActive(true);
					FinishObject18.GetComponent<MapMarker>().isActive = true;
					QuestM.NotifyPanel.gameObject.SetActive(true);
					QuestM.NotifyText.text = "Go to the Home";
					QuestM.NotifyPanelOff();
				}

                if (QuestM.levelno == 8)
                {
                    QuestM.targetKilled(new GameObject("Level9Pass"));
                }
				GetComponent<TakeSelfi>().Cfpp.gameObject.SetActive(false);
			}
        }
        // Upload follow-up for levelno 7 continues the stage: Jayden2 is shown at
        // Level8SpawnPosition, and FinishObject24 leads to the meeting.
        if (QuestM.levelno == 7 && UploadClick)
        {
            FillerImage.fillAmount += 0.01f;
            if (FillerImage.fillAmount == 1)
            {
                UploadClick = false;
                VideoPanel.gameObject.SetActive(false);
                QuestM.ControlsOn();
                HeroModel.gameObject.SetActive(true);
                joystick.enabled = true;
                StartCoroutine(CameraCamSwitch());
                CameraPosition3Model.gameObject.SetActive(true);
                FinishObject24.gameObject.SetActive(true);
                FinishObject24.GetComponent<MapMarker>().isActive = true;
                QuestM.NotifyPanel.gameObject.SetActive(true);
                QuestM.NotifyText.text = "Meet With Your Friend";
                Jayden2.gameObject.SetActive(true);
                Jayden2.gameObject.transform.position = Level8SpawnPosition.transform.position;
                Jayden2.gameObject.transform.rotation = Level8SpawnPosition.transform.rotation;
                QuestM.NotifyPanelOff();
            }
        }
        // Final upload: the stage ends in level10Success after its fireworks, not here.
        if (QuestM.levelno == 9 && UploadClick)
        {
            FillerImage.fillAmount += 0.01f;
            if (FillerImage.fillAmount == 1)
            {
                UploadClick = false;
                VideoPanel.gameObject.SetActive(false);
                QuestM.ControlsOn();
                HeroModel.gameObject.SetActive(true);
                joystick.enabled = true;
                StartCoroutine(level10Success());
            }
        }
    }
}
