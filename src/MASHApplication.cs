/*
 * The display count is static, so it outlives every scene load.
 */
using UnityEngine.SceneManagement;

public static class MASHApplication
{
    // Main-menu displays this run.
    public static int MainMenuDisplayCount;

    public static void LoadLevel(string levelName)
    {
        SceneManager.LoadScene(levelName);
    }
}
