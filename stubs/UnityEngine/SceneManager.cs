// Stand-in for the Unity engine's scene loading. There are no scene files: a load is only reported.
using System;

namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static void LoadScene(int sceneBuildIndex) => Console.WriteLine("LoadScene " + sceneBuildIndex);
}
