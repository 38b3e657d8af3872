using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the "Continue" scene as soon as this object starts.
/// </summary>
public class LoadingOBJ : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        SceneManager.LoadScene("Continue");
	}

}
