using UnityEngine;
/// <summary>
/// Recording a level clear sets level true; nothing here sets it back.
/// </summary>
public class MenuSnow : MonoBehaviour
{
	public static bool level;//a level was cleared
}
