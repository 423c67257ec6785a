using UnityEngine;
/// <summary>
/// Tests set Mooseattack directly; on some levels it decides whether the clock runs.
/// </summary>
public class FPSInputController : MonoBehaviour
{
	public static bool Mooseattack;//true while a moose attacks the player
}
