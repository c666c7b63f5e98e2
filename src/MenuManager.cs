using UnityEngine;

/// <summary>
/// The car (1 to 5) and stage (1 to 20) picked in the menu; GameManager reads both and raises
/// CheckStage for the next stage.
/// </summary>
public class MenuManager : MonoBehaviour
{
    public static int CheckCarSelection;
    public static int CheckStage;
}
