using System.Linq;
using UnityEngine;
using Xunit;

// The scene and the engine's clock are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays typed lines on the example's scene, as a player does.
/// </summary>
static class Game
{
    public static string Play(params string[] lines)
    {
        return string.Concat(lines.Select(Commands.Do));
    }

    public static GameObject Find(string name)
    {
        return GameScene.Find(name);
    }

    public static bool Shown(string name)
    {
        return Find(name) != null && Find(name).activeInHierarchy;
    }

    public static T Hero<T>()
    {
        return Find("Hero").GetComponent<T>();
    }
}
