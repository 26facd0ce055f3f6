/*
 * Runs one typed command against the scene that GameScene built and returns the text to print,
 * which is empty on success. Every command except look advances the engine by calling Engine.Frame
 * itself, so the scripts see its effect in the same call. A malformed or unknown line gives the
 * help text.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's part: one typed line, played on the scene that GameScene built. Returns what is
/// printed for it.
/// </summary>
public static class Commands
{
    public const string Help = "commands: wait SECONDS | touch NAME | leave NAME | send NAME METHOD [ARG] | press BUTTON | look";

    public static string Do(string line)
    {
        // Runs of spaces are ignored, so a blank line gives no words and prints nothing.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return "";
        }
        float seconds;
        if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
            // The engine runs 30 frames a second, so the count is rounded: "wait 0.5" runs 15
            // frames, "wait 0.01" runs none, and a negative time runs none.
            for (int i = 0; i < Math.Round(seconds * 30); i++)
            {
                Engine.Frame();
            }
            return "";
        }
        if (words[0] == "look" && words.Length == 1)
        {
            return Look();
        }
        if (words[0] == "press" && words.Length == 2)
        {
            // The button is held for exactly one frame, so each script's Update sees
            // CFInput.GetButton true once.
            CFInput.held.Add(words[1]);
            Engine.Frame();
            CFInput.held.Remove(words[1]);
            return "";
        }
        string error = null;
        // The second word is looked up before the command is known; error is read only by touch,
        // leave and send.
        var target = words.Length > 1 ? Active(words[1], out error) : null;
        if ((words[0] == "touch" || words[0] == "leave") && words.Length == 2)
        {
            if (target == null)
            {
                return error;
            }
            if (target.GetComponent<Collider>() == null)
            {
                return words[1] + " has no collider\n";
            }
            // Delivers the trigger to Hero's scripts as if Hero's collider had met the target.
            // This needs an object named Hero in the scene.
            GameScene.Find("Hero").SendMessage(words[0] == "touch" ? "OnTriggerEnter" : "OnTriggerExit", target.GetComponent<Collider>());
            Engine.Frame();
            return "";
        }
        if (words[0] == "send" && (words.Length == 3 || words.Length == 4))
        {
            if (target == null)
            {
                return error;
            }
            object arg = null;
            float number;
            // A numeric fourth word is passed as a float. Any other word must name an active
            // object, which is then passed itself; for example, "send QuestManager targetKilled
            // Enemy1" passes Enemy1's GameObject.
            if (words.Length == 4 && float.TryParse(words[3], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                arg = number;
            }
            else if (words.Length == 4 && (arg = Active(words[3], out error)) == null)
            {
                return error;
            }
            target.SendMessage(words[2], arg);
            Engine.Frame();
            return "";
        }
        return Help + "\n";
    }

    static GameObject Active(string name, out string error)
    {
        var gameObject = GameScene.Find(name);
        // An object that exists but sits under an inactive parent, such as Level0Object0, also
        // reports "is not active".
        error = gameObject == null ? "no object named " + name + "\n" : name + " is not active\n";
        return gameObject != null && gameObject.activeInHierarchy ? gameObject : null;
    }

    static string Look()
    {
        // FindObjectOfType searches only active objects, so this needs QuestManager's object to be
        // active. It also needs Hero and Main Camera to exist.
        var quest = (QuestManager)UnityEngine.Object.FindObjectOfType(typeof(QuestManager));
        var hero = GameScene.Find("Hero").GetComponent<PlayerCollisionOtherObjects>();
        var camera = GameScene.Find("Main Camera");
        var text = new StringBuilder();
        text.AppendLine("levelno " + quest.levelno);
        text.AppendLine("active: " + string.Join(", ", Engine.scene.Where(g => g.activeInHierarchy).Select(g => g.name)));
        if (quest.NotifyPanel.activeInHierarchy)
        {
            text.AppendLine("prompt: " + quest.NotifyText.text);
        }
        if (hero.TimerText.gameObject.activeInHierarchy)
        {
            text.AppendLine("timer: " + hero.TimerText.text);
        }
        text.AppendLine("upload bar: " + hero.FillerImage.fillAmount.ToString(CultureInfo.InvariantCulture));
        text.AppendLine("camera: Switch " + camera.GetComponent<VehicleCamera>().Switch + ", field of view " + camera.GetComponent<Camera>().fieldOfView);
        // An Animator's state stays null until Play is called, so only animators that have played
        // something are listed.
        foreach (var gameObject in Engine.scene.Where(g => g.GetComponent<Animator>() != null && g.GetComponent<Animator>().state != null))
        {
            text.AppendLine(gameObject.name + " plays " + gameObject.GetComponent<Animator>().state);
        }
        return text.ToString();
    }
}
