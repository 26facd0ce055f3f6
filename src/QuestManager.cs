using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// One in the scene, beside RespawnEnemy. Holds the level (0-9 are Level1 to Level10, 10 is free
/// play after the story), the prompt line and the on-screen controls, and passes a level when its
/// target is killed.
/// </summary>
public class QuestManager : MonoBehaviour
{
    public int levelno;
    public GameObject NotifyPanel;
    public Text NotifyText;
    public GameObject Controls;
    public GameObject[] CameraObject;
    public GameObject[] Level;
    public int nextactivate;
    public bool count;
    // The level carried over from the last passed level; static, so it lasts across scene reloads
    // as PlayVideo.firstLaunch does. Below 0 there is none and the scene's levelno stays.
    public static int nextLevelno = -1;

    void Awake()
    {
        if(nextLevelno>=0)
        {
            levelno=nextLevelno;
        }
    }

    /// <summary>
    /// Hides the prompt 3 s later; a later call restarts the wait, so each new prompt gets its 3 s.
    /// </summary>
    public void NotifyPanelOff()
    {
        CancelInvoke("HideNotifyPanel");
        Invoke("HideNotifyPanel", 3f);
    }

    void HideNotifyPanel()
    {
        NotifyPanel.gameObject.SetActive(false);
    }

    public void ControlsOff()
    {
        Controls.gameObject.SetActive(false);
    }

    public void ControlsOn()
    {
        Controls.gameObject.SetActive(true);
    }

    /// <summary>
    /// On a story level the level is passed, and 3 s later the scene loads again at the next one.
    /// In free play the killed target is replaced by RespawnEnemy.
    /// </summary>
    public void targetKilled(GameObject target)
    {
        if(levelno<10)
        {
            NotifyPanel.gameObject.SetActive(true);
            NotifyText.text = "Level Complete";
            nextLevelno=levelno+1;
            Invoke("LoadNextLevel", 3f);
        }
        else
        {
            count=true;
        }
    }

    void LoadNextLevel()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
